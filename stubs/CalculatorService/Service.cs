//////////////////////////////////////////////////////////////////////////
// Stand-in for the Calculator service that src/Calculator/Client.cs calls:
// answers its SOAP 1.1 calls on http://localhost:8000/Calculator/service
//
namespace CalculatorService
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Xml.Linq;

    //////////////////////////////////////////////////////////////////////
    // Service class
    // - computes Add, Subtract, Multiply and Divide for each request
    class Service
    {
        static void Main()
        {
            XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
            XNamespace calculator = "http://Calculator";

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:8000/Calculator/service/");
            listener.Start();
            Console.WriteLine("Calculator service listening on http://localhost:8000/Calculator/service");

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                XElement request = XDocument.Load(context.Request.InputStream).Root.Element(soap + "Body").Elements().First();
                string operation = request.Name.LocalName;
                double n1 = (double)request.Element(calculator + "n1"), n2 = (double)request.Element(calculator + "n2");
                double result = operation switch
                {
                    "Add" => n1 + n2,
                    "Subtract" => n1 - n2,
                    "Multiply" => n1 * n2,
                    "Divide" => n1 / n2,
                    _ => throw new NotSupportedException(operation)
                };

                XDocument reply = new XDocument(new XElement(soap + "Envelope", new XElement(soap + "Body",
                    new XElement(calculator + (operation + "Response"), new XElement(calculator + (operation + "Result"), result)))));
                context.Response.ContentType = "text/xml; charset=utf-8";
                reply.Save(context.Response.OutputStream);
                context.Response.Close();
            }
        }
    }
}
