/*
 * Keeps one date stamp per instance in _dateNow and builds every dated path from it, so SetDateNow
 * or CreateFolder must run before MoveFileToError or MoveFileToComplete on that instance.
 * CreateFolder creates the watch folder and that date's complete and error folders. A move creates
 * its dated folder again if needed, then moves the file out of the watch folder.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.IO;

namespace BusinessLogic.Command
{
    // The folders of each type of file, under the appSettings key "RootFolder":
    // <root>/<type>/Watch, and <root>/<type>/Complete/<date> and <root>/<type>/Error/<date>,
    // the date being yyyyMMdd in the Thai Buddhist calendar when isThai, else the Gregorian one.
    public class CommonCommand
    {
        private string _dateNow;

        public void SetDateNow(bool isThai)
        {
            // With th-TH the Buddhist calendar makes the year 543 greater than the Gregorian one,
            // while month and day stay the same; the invariant culture keeps the Gregorian year.
            _dateNow = DateTime.Now.ToString("yyyyMMdd", isThai ? new CultureInfo("th-TH") : CultureInfo.InvariantCulture);
        }

        public void CreateFolder(bool isThai, string type)
        {
            SetDateNow(isThai);
            Directory.CreateDirectory(GetFolderWatch(type));
            Directory.CreateDirectory(GetFolder("Complete", type));
            Directory.CreateDirectory(GetFolder("Error", type));
        }

        public string GetFolderWatch(string type)
        {
            return Path.Combine(ConfigurationManager.AppSettings["RootFolder"], type, "Watch");
        }

        public void MoveFileToError(string fileName, string type)
        {
            MoveFile(fileName, type, "Error");
        }

        public void MoveFileToComplete(string fileName, string type)
        {
            MoveFile(fileName, type, "Complete");
        }

        private string GetFolder(string folder, string type)
        {
            return Path.Combine(ConfigurationManager.AppSettings["RootFolder"], type, folder, _dateNow);
        }

        private void MoveFile(string fileName, string type, string folder)
        {
            string target = GetFolder(folder, type);
            Directory.CreateDirectory(target);
            // A rooted fileName makes Path.Combine return it unchanged, and Path.GetFileName keeps
            // only the name for the target; File.Move throws if that target file already exists.
            File.Move(Path.Combine(GetFolderWatch(type), fileName), Path.Combine(target, Path.GetFileName(fileName)));
        }
    }
}
