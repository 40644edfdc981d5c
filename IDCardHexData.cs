/*
 * Holds the code, name, creation time, full path and file name of an ID card hex file as
 * read-write properties over protected fields.
 */
using System;

namespace BELTEDEX
{
    public class IDCardHexData
    {
        protected string code = string.Empty;
        protected string name = string.Empty;
        /// <summary>
        /// Defaults to the local time when the object is created, unless the five-argument
        /// constructor or the setter replaces it.
        /// </summary>
        protected DateTime createTime = DateTime.Now;
        protected string fullPath = string.Empty;
        protected string fileName = string.Empty;
        public IDCardHexData()
        {
        }

        /// <summary>
        /// Stores each argument as given with no checks, so null strings are kept.
        /// </summary>
        public IDCardHexData(string code, string name, DateTime createTime, string fullPath, string fileName)
        {
            this.code = code;
            this.name = name;
            this.createTime = createTime;
            this.fullPath = fullPath;
            this.fileName = fileName;
        }

        public string Code
        {
            get { return code; }
            set { code = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        public string FullPath
        {
            get { return fullPath; }
            set { fullPath = value; }
        }

        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
    }
}
