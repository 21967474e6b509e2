/*
 * Base of the commands: Execute runs ExecuteCommand, then the CreateActivityLog hook, which is
 * empty unless overridden, and returns the Result that ExecuteCommand set; an exception in
 * ExecuteCommand skips the log.
 */
using System.IO;
using System.Xml.Serialization;

namespace Framework
{
    public abstract class FrameworkCommand<TResult>
    {
        public TResult Result { get; protected set; }

        public TResult Execute()
        {
            ExecuteCommand();
            CreateActivityLog();
            return Result;
        }

        protected abstract void ExecuteCommand();

        protected virtual void CreateActivityLog()
        {
        }

        protected virtual string FunctionCode
        {
            get
            {
                return GetType().Name;
            }
        }

        protected object CreateObject(string xmlString, object obj)
        {
            using (var reader = new StringReader(xmlString))
            {
                // Deserializes into a new instance of obj's runtime type; obj itself stays
                // unfilled.
                return new XmlSerializer(obj.GetType()).Deserialize(reader);
            }
        }
    }
}
