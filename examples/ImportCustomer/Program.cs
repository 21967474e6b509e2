using System;
using System.IO;
using BusinessLogic.Command;
using BusinessLogic.Command.Account;
using EntitiesModel;

namespace ImportCustomer
{
    // Adds the customer of each XML file in the "Customer" watch folder to the SILO database, then moves
    // the file to that day's complete folder, or to its error folder when a command throws.
    class Program
    {
        static void Main()
        {
            const string type = "Customer";
            // IniCommand also creates the Watch, Complete and Error folders and returns the Watch
            // path; false dates them in the Gregorian calendar.
            string watch = new IniCommand(false, type).Execute();
            foreach (string file in Directory.GetFiles(watch, "*.xml"))
            {
                string fileName = Path.GetFileName(file);
                try
                {
                    var customer = (Acc_tbCustomerMasterDetails)new GetXMLToObjectCommand(File.ReadAllText(file), new Acc_tbCustomerMasterDetails()).Execute();
                    string result = new CustomerAccountMasterDetailInsertCommand(customer).Execute();
                    // Runs only once the insert has returned, so a file reaches Complete only
                    // after its customer row is written.
                    new MoveFileToCompleteCommand(fileName, false, type).Execute();
                    Console.WriteLine(fileName + ": " + result);
                }
                catch (Exception ex)
                {
                    // A throw while reading, parsing or inserting sends the file here, and the
                    // loop goes on with the next file.
                    new MoveFileToErrorCommand(fileName, false, type).Execute();
                    Console.WriteLine(fileName + ": error, " + ex.Message);
                }
            }
        }
    }
}
