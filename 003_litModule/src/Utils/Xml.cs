/*
 * Helpers for streaming and navigating XML. WriteShallowNode copies exactly one node from a reader
 * to a writer per call, so looping it over XmlReader.Read reproduces a document; MIME.DecodeMTOM
 * relies on this. SelectChildNodes and SelectSingleChildNode walk a slash-separated path of child
 * names, matching each step by local name and literal prefix, not by namespace URI. Either returns
 * null as soon as a step matches nothing.
 */
using System;
using System.Xml;
using System.Xml.XPath;

namespace lit.Module.utils
{
    public static class Xml
    {
        /// <summary>
        /// Drops a leading UTF-8 byte order mark, which an XmlReader over a string rejects.
        /// </summary>
        public static string RemoveUtf8BOM(this string text)
        {
            return text.TrimStart('\uFEFF');
        }

        public static void WriteShallowNode(XmlReader reader, XmlWriter writer)
        {
            if (reader == null) throw new ArgumentNullException("reader");
            if (writer == null) throw new ArgumentNullException("writer");

            // Node types not listed, such as DocumentType, are written as nothing.
            switch (reader.NodeType)
            {
                case XmlNodeType.Element:
                    writer.WriteStartElement(reader.Prefix, reader.LocalName, reader.NamespaceURI);
                    // Passing true copies default attributes too. Afterwards the reader is back on
                    // the element, so the IsEmptyElement check still refers to it.
                    writer.WriteAttributes(reader, true);
                    // An empty element like <a/> gets no EndElement node from the reader, so it
                    // has to be closed here or every later node would nest inside it.
                    if (reader.IsEmptyElement) writer.WriteEndElement();
                    break;
                case XmlNodeType.Text:
                    writer.WriteString(reader.Value);
                    break;
                case XmlNodeType.Whitespace:
                case XmlNodeType.SignificantWhitespace:
                    writer.WriteWhitespace(reader.Value);
                    break;
                case XmlNodeType.CDATA:
                    writer.WriteCData(reader.Value);
                    break;
                case XmlNodeType.EntityReference:
                    writer.WriteEntityRef(reader.Name);
                    break;
                // XmlDeclaration falls through to the following ProcessingInstruction
                case XmlNodeType.XmlDeclaration:
                case XmlNodeType.ProcessingInstruction:
                    writer.WriteProcessingInstruction(reader.Name, reader.Value);
                    break;
                case XmlNodeType.Comment:
                    writer.WriteComment(reader.Value);
                    break;
                case XmlNodeType.EndElement:
                    // A full end tag keeps an element that had start and end tags in the source
                    // from collapsing to the self-closing form.
                    writer.WriteFullEndElement();
                    break;
            }
        }
    }

    public static class XMLProcessorHelper
    {
        /// <summary>
        /// Returns every node reached by the path, breadth first. Each step collects the matching
        /// children of all nodes matched by the step before.
        /// </summary>
        public static System.Collections.Generic.List<System.Xml.XmlNode> SelectChildNodes(this System.Xml.XmlNode toNode, string tcPath, bool tlIgnoreNameSpace = false)
        {
            System.Collections.Generic.List<System.Xml.XmlNode> loRetVal;
            System.Collections.Generic.List<System.Xml.XmlNode> loLoopNodeList;
            string lcNodeName;
            string lcPrefix;
            string lcLocalName;
            string[] lcPathArray = tcPath.Split('/');


            if (toNode == null)
                return null;

            if (string.IsNullOrWhiteSpace(tcPath))
                return null;

            if (lcPathArray.Length == 0)
                return null;

            try
            {
                loRetVal = new System.Collections.Generic.List<System.Xml.XmlNode>();
                loRetVal.Add( toNode);
                foreach (string lcPart in lcPathArray)
                {
                    // "ns:Item" gives prefix ns and local name Item. A part without a colon
                    // requires an empty prefix unless tlIgnoreNameSpace is set.
                    string[] lcPartArray = lcPart.Split(':');
                    if (lcPartArray.Length == 2)
                    {
                        lcPrefix = lcPartArray[0];
                        lcLocalName = lcPartArray[1];
                    }
                    else
                    {
                        lcPrefix = "";
                        lcLocalName = lcPartArray[0];
                    }
                    bool tlFoudnNode = false;

                    loLoopNodeList = new System.Collections.Generic.List<System.Xml.XmlNode>();

                    // Example: path "a:Body/Item" from a root with one a:Body holding three Item
                    // children. It first yields [a:Body], then all three Item nodes.
                    foreach (var item in loRetVal)
                    {
                        foreach (System.Xml.XmlNode loNode in item.ChildNodes)
                        {
                            // get the name of the node
                            lcNodeName = loNode.LocalName;

                            // and the prefix, if any (will return string.Empty if none)
                            string lcNodePrefix = loNode.Prefix;
                            if (lcNodeName == lcLocalName)
                            {
                                if (tlIgnoreNameSpace || lcNodePrefix == lcPrefix)
                                {
                                    tlFoudnNode = true;
                                    loLoopNodeList.Add(loNode);
                                }
                            }
                        }
                    }
                    // One unmatched step makes the whole result null, never an empty list. A
                    // leading "/" yields an empty first step that no child matches.
                    if (tlFoudnNode == false)
                    {
                        loRetVal = null;
                        break;
                    }
                    loRetVal = loLoopNodeList;
                }
            }
            catch
            {
                throw;
            }

            return loRetVal;
        }
        /// <summary>
        /// Follows only the first matching child at each step, with no backtracking.
        /// </summary>
        public static System.Xml.XmlNode SelectSingleChildNode(this System.Xml.XmlNode toNode, string tcPath, bool tlIgnoreNameSpace = false)
        {
            System.Xml.XmlNode loRetVal;
            string lcNodeName;
            string lcPrefix;
            string lcLocalName;
            string[] lcPathArray = tcPath.Split('/');


            if (toNode == null)
                return null;

            if (string.IsNullOrWhiteSpace(tcPath))
                return null;

            if (lcPathArray.Length == 0)
                return null;
            loRetVal = toNode;
            foreach (string lcPart in lcPathArray)
            {
                string[] lcPartArray = lcPart.Split(':');
                if (lcPartArray.Length == 2)
                {
                    lcPrefix = lcPartArray[0];
                    lcLocalName = lcPartArray[1];
                }
                else
                {
                    lcPrefix = "";
                    lcLocalName = lcPartArray[0];
                }
                bool tlFoudnNode = false;

                // If the first a:Body has no Item but a later a:Body does, the result is still
                // null, because only the first match is followed.
                foreach (System.Xml.XmlNode loNode in loRetVal.ChildNodes)
                {
                    // get the name of the node
                    lcNodeName = loNode.LocalName;

                    // and the prefix, if any (will return string.Empty if none)
                    string lcNodePrefix = loNode.Prefix;
                    if (lcNodeName == lcLocalName)
                    {
                        if (tlIgnoreNameSpace || lcNodePrefix == lcPrefix)
                        {
                            tlFoudnNode = true;
                            loRetVal = loNode;
                            break;
                        }
                    }
                }
                if (tlFoudnNode == false)
                {
                    loRetVal = null;
                    break;
                }
            }

            return loRetVal;
        }
    }
}
