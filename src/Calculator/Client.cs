namespace Calculator
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    //////////////////////////////////////////////////////////////////////
    // Client class
    // - uses a ChannelFactory to marshal Calculator calls to the service
    class Client
    {
        static void Main()
        {
            Console.Write("\n  Calculator Service Channel Factory Client");
            Console.Write("\n ===========================================\n");

            EndpointAddress baseAddress = new EndpointAddress("http://localhost:8000/Calculator/service");
            BasicHttpBinding binding = new BasicHttpBinding();
            ChannelFactory<ICalculator> factory = new ChannelFactory<ICalculator>(binding, baseAddress);
            ICalculator calc = factory.CreateChannel();

            double n1 = 100, n2 = 15.99;
            double result = calc.Add(n1, n2);
            Console.Write("\n  Add({0},{1}) = {2}", n1, n2, result);
                       
            n1 = 145; n2 = 76.54;
            result = calc.Subtract(n1, n2);
            Console.Write("\n  Subtract({0},{1}) = {2}", n1, n2, result);

            n1 = 9; n2 = 81.25;
            result = calc.Multiply(n1, n2);
            Console.Write("\n  Multiply({0},{1}) = {2}", n1, n2, result);

            n1 = 22; n2 = 7;
            result = calc.Divide(n1, n2);
            Console.Write("\n  Divide({0},{1}) = {2}", n1, n2, result);
          
            Console.Write("\n\n  Press ENTER to terminate client");
            Console.Read();
            ((IChannel)calc).Close();
        }
    }
    //////////////////////////////////////////////////////////////////////////
    // WCF Generates the following code - see Operating/Channel Factory code
    //
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://Calculator", ConfigurationName = "Calculator.ICalculator")]
    public interface ICalculator
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://Calculator/ICalculator/Add", ReplyAction = "http://Calculator/ICalculator/AddResponse")]
        double Add(double n1, double n2);

        [System.ServiceModel.OperationContractAttribute(Action = "http://Calculator/ICalculator/Subtract", ReplyAction = "http://Calculator/ICalculator/SubtractResponse")]
        double Subtract(double n1, double n2);

        [System.ServiceModel.OperationContractAttribute(Action = "http://Calculator/ICalculator/Multiply", ReplyAction = "http://Calculator/ICalculator/MultiplyResponse")]
        double Multiply(double n1, double n2);

        [System.ServiceModel.OperationContractAttribute(Action = "http://Calculator/ICalculator/Divide", ReplyAction = "http://Calculator/ICalculator/DivideResponse")]
        double Divide(double n1, double n2);
    }
}
