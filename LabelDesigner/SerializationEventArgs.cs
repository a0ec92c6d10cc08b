using System;
using System.IO;

namespace LabelDesigner
{
    /// <summary>
    /// Event data of LoadEvent and SaveEvent: the file being read or written and the open stream
    /// on it. A handler that fails sets Error, and the load or save then counts as failed.
    /// </summary>
    public class SerializationEventArgs : EventArgs
    {
        private string fileName;
        private Stream serializationStream;
        private bool errorFlag;

        public SerializationEventArgs(string fileName, Stream stream)
        {
            this.fileName = fileName;
            serializationStream = stream;
            errorFlag = false;
        }

        public bool Error
        {
            get { return errorFlag; }
            set { errorFlag = value; }
        }

        public string FileName
        {
            get { return fileName; }
        }

        public Stream SerializationStream
        {
            get { return serializationStream; }
        }
    }
}
