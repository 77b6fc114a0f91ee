/*
 * Holds a file's name, MIME type and bytes in memory as a domain component that implements
 * IFileData. LoadFromStream fills FileName and Content from a stream, and Size is derived from
 * Content. SaveToStream writes those bytes back out, and Clear empties both. SaveToStream requires
 * a non-empty FileName, so an instance that was cleared or never loaded cannot be saved.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using System.Windows;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Data;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Editors;
using DevExpress.ExpressApp.Model;
using DevExpress.ExpressApp.ReportsV2;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.Validation;
using DevExpress.Xpo;
using System.Dynamic;
using DevExpress.ExpressApp.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Base.Security;
using DevExpress.XtraReports.UI;
using DevExpress.ExpressApp.Chart;
using DevExpress.XtraEditors;
using DevExpress.Persistent.Validation.Import;
using Microsoft.CSharp.RuntimeBinder;



namespace lit.Module.BusinessObjects.PNTS
{
    [DomainComponent]
    public class NPFileData : IFileData
    {
        public NPFileData() { }
        public string FileName { get; set; }


        [XafDisplayName("FileType")]
        [ToolTip("FileType")]
        [ModelDefault("PredefinedValues", "application/pdf;image/gif;image/jpeg")]
        [Size(200)]
        public string FileType { get; set; }

        [Browsable(false)] //so I don't see the property in the DetailView
        public byte[] Content { get; set; }

        /// <summary>
        /// Size is computed from Content on each read rather than stored: 1024 loaded bytes give
        /// 1024, and null Content gives 0.
        /// </summary>
        public int Size
        {
            get
            {
                if (Content != null)
                {
                    return Content.Length;
                }
                return 0;
            }
        }

        public void LoadFromStream(string fileName, Stream stream)
        {
            Guard.ArgumentNotNull(stream, "stream");
            Guard.ArgumentNotNullOrEmpty(fileName, "fileName");
            this.FileName = fileName;

            // Sizes the buffer from stream.Length, so the stream must be seekable; Read is repeated
            // until the buffer is full or the stream ends.
            byte[] buff = new byte[stream.Length];
            int read = 0;
            while (read < buff.Length)
            {
                int n = stream.Read(buff, read, buff.Length - read);
                // A non-positive return means the stream ended early, so breaking stops an endless
                // loop and leaves the buffer's unread tail zero-filled.
                if (n <= 0) break;
                read += n;
            }
            this.Content = buff;
        }
        public void SaveToStream(Stream stream)
        {
            if (string.IsNullOrEmpty(this.FileName))
            {
                throw new InvalidOperationException();
            }
            // This writes Size bytes from offset 0, which is the whole buffer.
            stream.Write(this.Content, 0, this.Size);
            stream.Flush();
        }
        public void Clear()
        {
            this.Content = null;
            // Setting FileName to empty makes a later SaveToStream throw until the next load.
            this.FileName = string.Empty;
        }

        public override string ToString()
        {
            // This returns null when no file has been loaded.
            return FileName;
        }
    }
}
