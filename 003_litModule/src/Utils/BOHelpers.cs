/*
 * Finds the XML payload of a customs message tied to a declaration and turns it into typed
 * objects. The lookup goes in two steps: messages whose CorId equals the declaration's Oid, then
 * their child messages whose CorId equals the parent's DocUuid. The first child whose Type.DocType
 * matches gives its Message bytes. Callers fetch bytes with Get429Data or GetG2BMessageData, then
 * pass them to CreateData or CreateG2BMessageData. Those decode the bytes as UTF-8 and deserialize
 * them with XmlSerializer into a one-element list.
 */
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Xpo;
using System;
using System.Collections.Generic;
using System.Text;
using lit.Module.BusinessObjects;
using System.IO;
using System.Data;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.BaseImpl;
using lit.Module.utils;
using System.Xml.Serialization;
using cc429Visualiser;
using CC429H15A = lit.Module.BusinessObjects.G2B.HRAIS2.CC429H15A.CC429H15A;

namespace lit.Module.Utils
{
    class BOHelpers
    {
        /// <summary>
        /// Gives the Message bytes of the first child message of type "CC429H15A-MSG.HRAIS2",
        /// searching parents in query order. It returns null when no parent, child or typed child
        /// matches.
        /// </summary>
        public static byte[] Get429Data(HRAIS2H1H5Header declaration, XafApplication app)
    {
            byte[] xmlData = null;
            IObjectSpace myosIC = app.CreateObjectSpace(typeof(lit.Module.BusinessObjects.HRAIS2H1H5Header));
            IObjectSpace os = app.CreateObjectSpace(typeof(lit.Module.BusinessObjects.CustomsG2BMessages));

            foreach (CustomsG2BMessages m in os.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", declaration.Oid)))
                foreach (lit.Module.BusinessObjects.CustomsG2BMessages mChild in os.GetObjects(typeof(lit.Module.BusinessObjects.CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", m.DocUuid)))
                {
                    // The break at the match leaves only the inner loop. The outer loop still
                    // moves on to the next parent, and this check stops that parent's children at
                    // once, so the first match is kept.
                    if (xmlData != null)
                        break;
                    // Children with no Type are skipped, so DocType is never read through a null
                    // reference.
                    if (mChild.Type != null)
                        if (mChild.Type.DocType == "CC429H15A-MSG.HRAIS2")
                        {
                            xmlData = mChild.Message;
                            break;
                        }
                }
        
            return xmlData;

        }
        public static List<CC429H15A> CreateData(byte[] data)
        {
            List<CC429H15A> list = new List<CC429H15A>();

            // GetString throws on a null array, which is what Get429Data returns when nothing
            // matches. A byte order mark at the start of the data is not removed and stays in the
            // string as U+FEFF.
            string mtom = new UTF8Encoding(false).GetString(data);

            list.Add(dser429(mtom));

            return list;

        }
        public static CC429H15A dser429(string xml)
        {
            try
            {

                XmlSerializer mySerializer = new XmlSerializer(typeof(CC429H15A));

                CC429H15A myObject;
                using (Stream mystr = utils.Text.GenerateStreamFromString(xml))
                {
                    myObject = (CC429H15A)mySerializer.Deserialize(mystr);
                }
                // Reading TechnicalHeader here throws a NullReferenceException when the
                // deserialized document has no technical header.
                var corrID = myObject.TechnicalHeader.CorrelationIdentifier;
                                
                return myObject;
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Works like Get429Data, but the DocType to match is passed in, so any declaration type
        /// deriving from BaseObject can use the same two-step CorId lookup.
        /// </summary>
        public static byte[] GetG2BMessageData<T>(string docType, T declaration, XafApplication app) where T : BaseObject
        {
            byte[] xmlData = null;
            IObjectSpace myosIC = app.CreateObjectSpace(typeof(T));
            IObjectSpace os = app.CreateObjectSpace(typeof(lit.Module.BusinessObjects.CustomsG2BMessages));

            foreach (CustomsG2BMessages m in os.GetObjects(typeof(CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", declaration.Oid)))
                foreach (lit.Module.BusinessObjects.CustomsG2BMessages mChild in os.GetObjects(typeof(lit.Module.BusinessObjects.CustomsG2BMessages), CriteriaOperator.Parse("CorId=?", m.DocUuid)))
                {
                    if (xmlData != null)
                        break;
                    if (mChild.Type != null)
                        if (mChild.Type.DocType == docType)
                        {
                            xmlData = mChild.Message;
                            break;
                        }
                }

            return xmlData;
        }
        /// <summary>
        /// Works like CreateData for any XmlSerializer-compatible T; the list always holds exactly
        /// one deserialized object or the call throws.
        /// </summary>
        public static List<T> CreateG2BMessageData<T>(byte[] data)
        {
            List<T> list = new List<T>();

            string mtom = new UTF8Encoding(false).GetString(data);

            list.Add(DeserializeG2BMessage<T>(mtom));

            return list;

        }
        public static T DeserializeG2BMessage<T>(string xml)
        {
            try
            {

                XmlSerializer mySerializer = new XmlSerializer(typeof(T));

                T myObject;
                using (Stream mystr = utils.Text.GenerateStreamFromString(xml))
                {
                    myObject = (T)mySerializer.Deserialize(mystr);
                }
                
                return myObject;
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
