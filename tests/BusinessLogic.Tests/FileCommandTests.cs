/*
 * Checks the folder commands and the XML command on disk under the configured RootFolder, giving
 * each test a GUID type so that its Watch, Complete and Error trees are new and kept apart from
 * other runs.
 */
using System;
using System.Configuration;
using System.IO;
using BusinessLogic.Command;
using EntitiesModel;
using Xunit;

namespace BusinessLogic.Tests
{
    public class FileCommandTests
    {
        static readonly string Root = ConfigurationManager.AppSettings["RootFolder"];

        [Fact]
        public void IniCommandCreatesTheFoldersOfTheDateInEitherCalendar()
        {
            string type = Db.NewName();
            // IniCommand returns the watch folder path and, with isThai true, creates the dated
            // folders under the Buddhist date.
            Assert.Equal(Path.Combine(Root, type, "Watch"), new IniCommand(true, type).Execute());
            Assert.True(Directory.Exists(Path.Combine(Root, type, "Watch")));
            // The Buddhist year is the Gregorian one plus 543, with month and day unchanged, as
            // yyyyMMdd under th-TH produces.
            string thai = (DateTime.Now.Year + 543) + DateTime.Now.ToString("MMdd");
            Assert.True(Directory.Exists(Path.Combine(Root, type, "Complete", thai)));
            Assert.True(Directory.Exists(Path.Combine(Root, type, "Error", thai)));

            // Running again with isThai false adds Gregorian-dated folders beside the Buddhist
            // ones of the same type.
            new IniCommand(false, type).Execute();
            Assert.True(Directory.Exists(Path.Combine(Root, type, "Error", DateTime.Now.ToString("yyyyMMdd"))));
        }

        [Fact]
        public void ProcessedFilesMoveToTheirCompleteOrErrorFolder()
        {
            string type = Db.NewName();
            string watch = new IniCommand(false, type).Execute();
            File.WriteAllText(Path.Combine(watch, "good.xml"), "good");
            File.WriteAllText(Path.Combine(watch, "bad.xml"), "bad");
            string date = DateTime.Now.ToString("yyyyMMdd");

            new MoveFileToCompleteCommand("good.xml", false, type).Execute();
            // A full path here and a bare name above must both land under the bare file name in
            // their dated folders.
            new MoveFileToErrorCommand(Path.Combine(watch, "bad.xml"), false, type).Execute();
            Assert.Empty(Directory.GetFiles(watch));
            Assert.Equal("good", File.ReadAllText(Path.Combine(Root, type, "Complete", date, "good.xml")));
            Assert.Equal("bad", File.ReadAllText(Path.Combine(Root, type, "Error", date, "bad.xml")));
        }

        [Fact]
        public void XmlBecomesTheEntityOfTheGivenType()
        {
            // Elements not present, such as the addresses, stay null after deserializing.
            string xml = "<Acc_tbCustomerMasterDetails><CMD_ID>5</CMD_ID><CMD_Name>Siam Parts</CMD_Name><CMD_Email>s@silo</CMD_Email></Acc_tbCustomerMasterDetails>";
            var entity = Assert.IsType<Acc_tbCustomerMasterDetails>(new GetXMLToObjectCommand(xml, new Acc_tbCustomerMasterDetails()).Execute());
            Assert.Equal(5, entity.CMD_ID);
            Assert.Equal("Siam Parts", entity.CMD_Name);
            Assert.Equal("s@silo", entity.CMD_Email);

            // Truncated XML makes the deserializer throw InvalidOperationException, which passes
            // out of Execute.
            Assert.Throws<InvalidOperationException>(() => new GetXMLToObjectCommand("<Acc_tbCustomerMasterDetails><CMD_Name>", new Acc_tbCustomerMasterDetails()).Execute());
        }
    }
}
