/*
 * Wraps file-handling steps as framework commands. GetXMLToObjectCommand hands its XML string and
 * object to CreateObject and returns what that yields. The other three each build their own
 * CommonCommand and call SetDateNow with the Thai flag first; then one creates folders and returns
 * GetFolderWatch's result for the type, and the other two move a single file to the error or
 * complete location for the given type.
 */
using Framework;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Transactions;
using EntitiesModel;
using BusinessLogic.EntitiesContext;

namespace BusinessLogic.Command
{
    public class GetXMLToObjectCommand: FrameworkCommand<object>
    {

        private object _obj;
        private string _xmlString;
        public GetXMLToObjectCommand(string XMLString,object obj) {
            _obj = obj;
            _xmlString = XMLString;
        }
        protected override void ExecuteCommand()
        {
            Result = CreateObject(_xmlString,_obj);
        }


    }

    public class IniCommand : FrameworkCommand<string>
    {

        CommonCommand cc = new CommonCommand();
        private bool _isThai;
        private string _type;

        public IniCommand(bool isThai,string type)
        {
            _isThai = isThai;
            _type = type;
        }
        /// <summary>
        /// Order is SetDateNow, CreateFolder, then GetFolderWatch; Result is the string
        /// GetFolderWatch returns for this type.
        /// </summary>
        protected override void ExecuteCommand()
        {
            cc.SetDateNow(_isThai);
            cc.CreateFolder(_isThai,_type);
            Result = cc.GetFolderWatch(_type);
        }

    }

    public class MoveFileToErrorCommand : FrameworkCommand<string>
    {

        CommonCommand cc = new CommonCommand();
        private bool _isThai;
        private string _type;
        private string _fileName;
        /// <summary>
        /// The file name is stored as given and passed unchanged, together with the type, to
        /// MoveFileToError.
        /// </summary>
        public MoveFileToErrorCommand(string fileName, bool isThai,string type)
        {
            _fileName = fileName;
            _isThai = isThai;
            _type = type;
        }
        protected override void ExecuteCommand()
        {
            cc.SetDateNow(_isThai);
            cc.MoveFileToError(_fileName, _type);
        }


    }

    public class MoveFileToCompleteCommand : FrameworkCommand<string>
    {

        CommonCommand cc = new CommonCommand();
        private bool _isThai;
        private string _type;
        private string _fileName;
        public MoveFileToCompleteCommand(string fileName, bool isThai, string type)
        {
            _fileName = fileName;
            _isThai = isThai;
            _type = type;
        }
        protected override void ExecuteCommand()
        {

            // As in the error case, SetDateNow with the Thai flag precedes the move call.
            cc.SetDateNow(_isThai);
            cc.MoveFileToComplete(_fileName, _type);

        }
    }



}
