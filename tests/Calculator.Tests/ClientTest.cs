namespace Calculator.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using Xunit;

    //////////////////////////////////////////////////////////////////////
    // ClientTest class
    // - runs the built client against the stand-in Calculator service
    public class ClientTest
    {
        static Process Start(string program)
        {
            // Both programs run as dlls from the test's own output folder, so they must be built
            // there.
            ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, program + ".dll"));
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            return Process.Start(info);
        }

        [Fact]
        public void ClientPrintsTheFourResultsOfTheService()
        {
            Process service = Start("CalculatorService");
            try
            {
                // The service prints this line only after its listener starts, so the client never
                // calls before anyone listens.
                service.StandardOutput.ReadLine();
                Process client = Start("Calculator");
                // Any read of input by the client sees end of input instead of blocking.
                client.StandardInput.Close();
                string output = client.StandardOutput.ReadToEnd();
                client.WaitForExit();

                Assert.Contains("Add(100,15.99) = 115.99", output);
                Assert.Contains("Subtract(145,76.54) = 68.46", output);
                Assert.Contains("Multiply(9,81.25) = 731.25", output);
                Assert.Contains("Divide(22,7) = 3.142857142857143", output);
            }
            finally
            {
                // The service loops forever, so it must be killed even when an assertion fails.
                service.Kill();
            }
        }
    }
}
