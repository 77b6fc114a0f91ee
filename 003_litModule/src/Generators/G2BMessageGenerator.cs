/*
 * Builds XML messages inside a fixed envelope, using static helpers that all write to an XmlWriter
 * passed in by the caller. A derived generator first calls SerializeG2BMessageHeader, which opens
 * the root, request header, Content and Data elements and leaves Data open. It then writes the
 * body with the WriteTag, WriteNonEmptyTag, SerializeComplexType and SerializeSequence helpers,
 * and finally calls SerializeG2BMessageFooter to close the three envelope elements. The class has
 * no fields, so the writer and its open-element stack are the only shared state, and that stack
 * requires the calls to come in this order. The NonNull and NonEmpty variants decide whether to
 * write an element at all, and then hand the value to the matching WriteTag overload, which turns
 * it into invariant text.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DevExpress.Persistent.Base;
using Newtonsoft.Json;

namespace lit.Module.Generators
{
    /// <summary>
    /// Abstract and made up only of static members, so it holds no per-instance state; derived
    /// generators use the protected envelope and sequence methods directly.
    /// </summary>
    public abstract class G2BMessageGenerator
    {

        #region NonNull or NonEmpty methods

        /// <summary>
        /// Helper fol=r NonNull tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="localName"></param>
        /// <param name="value"></param>
        public static void WriteNonNullTag(XmlWriter writer, string localName, bool? value)
        {
            // A null value leaves the tag out entirely; any real value, false included, is written
            // as "1" or "0" by the bool WriteTag.
            if (value != null)
            {
                WriteTag(writer, localName, (bool)value);
            }
        }

        /// <summary>
        /// Helper fol=r NonNull tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="localName"></param>
        /// <param name="value"></param>
        public static void WriteNonNullTag(XmlWriter writer, string prefix, string localName, bool? value)
        {
            // The value is passed with no namespace, so the prefix must already be bound on the
            // writer (for example one declared on the envelope root) when this runs.
            if (value != null)
            {
                WriteTag(writer, prefix, localName, (bool)value);
            }
        }

        /// <summary>
        /// Helper for NonNull tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="prefix"></param>
        /// <param name="localName"></param>
        /// <param name="ns"></param>
        /// <param name="value"></param>
        public static void WriteNonNullTag(XmlWriter writer, string prefix, string localName, string ns, bool? value)
        {
            // When a namespace is given, an empty prefix makes WriteTag fall back to the
            // unprefixed namespaced form.
            if (value != null)
            {
                WriteTag(writer, prefix, localName, ns, (bool)value);
            }
        }

        /// <summary>
        /// Helper for NonEmpty tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="localName"></param>
        /// <param name="value"></param>
        public static void WriteNonEmptyTag(XmlWriter writer, string localName, string value)
        {
            // Null, empty and whitespace-only strings are all dropped, so WriteTag never calls
            // Trim on null here; for example "  AB " is written as "AB" and "   " writes nothing.
            if (!string.IsNullOrWhiteSpace(value))
            {
                WriteTag(writer, localName, value);
            }
        }

        /// <summary>
        /// Helper for NonEmpty tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="localName"></param>
        /// <param name="value"></param>
        public static void WriteNonEmptyTag(XmlWriter writer, string prefix, string localName, string value)
        {
            // Same blank test as above, but here the prefix resolves the namespace through the
            // writer's current bindings.
            if (!string.IsNullOrWhiteSpace(value))
            {
                WriteTag(writer, prefix, localName, value);
            }
        }

        /// <summary>
        /// Helper for NonEmpty tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="prefix"></param>
        /// <param name="localName"></param>
        /// <param name="ns"></param>
        /// <param name="value"></param>
        public static void WriteNonEmptyTag(XmlWriter writer, string prefix, string localName, string ns, string value)
        {
            // Blank strings are skipped; any other string is trimmed and written with the prefix
            // and namespace given.
            if (!string.IsNullOrWhiteSpace(value))
            {
                WriteTag(writer, prefix, localName, ns, value);
            }
        }

        /// <summary>
        /// Helper for NonEmpty tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="localName"></param>
        /// <param name="value"></param>
        public static void WriteNonEmptyTag(XmlWriter writer, string localName, bool value)
        {
            // Only true is written, so this overload emits either an element containing "1" or
            // nothing at all, and false looks the same as absent; use WriteTag or the bool?
            // WriteNonNullTag to send an explicit "0".
            if (value == true)
            {
                WriteTag(writer, localName, value);
            }
        }

        /// <summary>
        /// Helper for NonEmpty tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="localName"></param>
        /// <param name="value"></param>
        public static void WriteNonEmptyTag(XmlWriter writer, string prefix, string localName, bool value)
        {
            // As above, false is never written; a true value produces "1" under the given prefix.
            if (value == true)
            {
                WriteTag(writer, prefix, localName, value);
            }
        }

        /// <summary>
        /// Helper for NonEmpty tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="localName"></param>
        /// <param name="value"></param>
        public static void WriteNonEmptyTag(XmlWriter writer, string prefix, string localName, string ns, bool value)
        {
            // Prefixed, namespaced form of the true-only rule.
            if (value == true)
            {
                WriteTag(writer, prefix, localName, ns, value);
            }
        }

        /// <summary>
        /// Helper for NonEmpty tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="localName"></param>
        /// <param name="value"></param>
        public static void WriteNonEmptyTag(XmlWriter writer, string localName, char value)
        {
            // The char is made into a one-character string so that whitespace characters such as a
            // space or a tab count as empty and are skipped; every other character is written
            // unchanged.
            if (!string.IsNullOrWhiteSpace(value.ToString()))
            {
                WriteTag(writer, localName, value);
            }
        }

        /// <summary>
        /// Helper for NonEmpty tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="localName"></param>
        /// <param name="value"></param>
        public static void WriteNonEmptyTag(XmlWriter writer, string prefix, string localName, char value)
        {
            if (!string.IsNullOrWhiteSpace(value.ToString()))
            {
                WriteTag(writer, prefix, localName, value);
            }
        }

        /// <summary>
        /// Helper for NonEmpty tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="prefix"></param>
        /// <param name="localName"></param>
        /// <param name="ns"></param>
        /// <param name="value"></param>
        public static void WriteNonEmptyTag(XmlWriter writer, string prefix, string localName, string ns, char value)
        {
            // Same whitespace-char test, with the prefix and namespace handled by the namespaced
            // char WriteTag.
            if (!string.IsNullOrWhiteSpace(value.ToString()))
            {
                WriteTag(writer, prefix, localName, ns, value);
            }
        }

        /// <summary>
        /// Helper for NonEmpty tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="localName"></param>
        /// <param name="value"></param>
        public static void WriteNonEmptyTag(XmlWriter writer, string localName, DateTime value)
        {
            // DateTime.MinValue means no date; any other value is written as the date alone
            // ("yyyy-MM-dd"), so its time part is dropped.
            if (value != DateTime.MinValue)
            {
                WriteTag(writer, localName, value);
            }
        }

        /// <summary>
        /// Helper for NonEmpty tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="localName"></param>
        /// <param name="value"></param>
        public static void WriteNonEmptyTag(XmlWriter writer, string localName, DateTime value, DateTimePortion portion)
        {
            // Only MinValue counts as empty here, even for time portions, so a TimeOnly value at
            // midnight is still written as "00:00"; the namespaced overload below treats that case
            // differently.
            if (value != DateTime.MinValue)
            {
                WriteTag(writer, localName, value, portion);
            }
        }

        /// <summary>
        /// Helper for NonEmpty tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="prefix"></param>
        /// <param name="localName"></param>
        /// <param name="ns"></param>
        /// <param name="value"></param>
        /// <param name="portion"></param>
        public static void WriteNonEmptyTag(XmlWriter writer, string prefix, string localName, string ns, DateTime value, DateTimePortion portion)
        {
            // IsDateTimePortionEmpty decides. For TimeOnly and UTCTimeOnly, any value at 00:00:00
            // is skipped whatever its date; for other portions only MinValue is.
            if (!IsDateTimePortionEmpty(value, portion))
            {
                WriteTag(writer, prefix, localName, ns, value, portion);
            }
        }

        /// <summary>
        /// Helper for NonEmpty tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="localName"></param>
        /// <param name="value"></param>
        public static void WriteNonEmptyTag(XmlWriter writer, string localName, DateTime value, string format)
        {
            // The format string goes straight to XmlConvert, so the caller controls the exact
            // text.
            if (value != DateTime.MinValue)
            {
                WriteTag(writer, localName, value, format);
            }
        }

        /// <summary>
        /// Helper for NonEmpty tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="localName"></param>
        /// <param name="value"></param>
        public static void WriteNonEmptyTag(XmlWriter writer, string prefix, string localName, DateTime value)
        {
            // MinValue is skipped; other dates are written date-only under the prefix.
            if (value != DateTime.MinValue)
            {
                WriteTag(writer, prefix, localName, value);
            }
        }

        /// <summary>
        /// Helper for NonEmpty tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="prefix"></param>
        /// <param name="localName"></param>
        /// <param name="ns"></param>
        /// <param name="value"></param>
        public static void WriteNonEmptyTag(XmlWriter writer, string prefix, string localName, string ns, DateTime value)
        {
            // Same MinValue rule; the text is the fixed date-only form.
            if (value != DateTime.MinValue)
            {
                WriteTag(writer, prefix, localName, ns, value);
            }
        }

        /// <summary>
        /// Helper for NonEmpty tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="prefix"></param>
        /// <param name="localName"></param>
        /// <param name="ns"></param>
        /// <param name="value"></param>
        public static void WriteNonEmptyTag(XmlWriter writer, string prefix, string localName, string ns, decimal value)
        {
            // Zero means absent; 0.00m compares equal to 0, so it is skipped as well even though
            // its scale differs.
            if (value != 0)
            {
                WriteTag(writer, prefix, localName, ns, value);
            }
        }

        /// <summary>
        /// Helper for NonEmpty tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="prefix"></param>
        /// <param name="localName"></param>
        /// <param name="ns"></param>
        /// <param name="value"></param>
        public static void WriteNonEmptyTag(XmlWriter writer, string prefix, string localName, string ns, float value)
        {
            // Both 0 and -0 compare equal to zero and are skipped; NaN is not equal to zero, so it
            // is written.
            if (value != 0)
            {
                WriteTag(writer, prefix, localName, ns, value);
            }
        }

        /// <summary>
        /// Helper for NonEmpty tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="localName"></param>
        /// <param name="value"></param>
        public static void WriteNonEmptyTag(XmlWriter writer, string localName, int value)
        {
            // An int of zero is treated as absent and produces no element.
            if (value != 0)
            {
                WriteTag(writer, localName, value);
            }
        }

        /// <summary>
        /// Helper for NonEmpty tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="localName"></param>
        /// <param name="value"></param>
        public static void WriteNonEmptyTag(XmlWriter writer, string localName, double value)
        {
            // A double of zero (or -0) produces no element; any other value is written through
            // XmlConvert.
            if (value != 0)
            {
                WriteTag(writer, localName, value);
            }
        }

        /// <summary>
        /// Helper for NonEmpty tags
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="prefix"></param>
        /// <param name="localName"></param>
        /// <param name="ns"></param>
        /// <param name="value"></param>
        public static void WriteNonEmptyTag(XmlWriter writer, string prefix, string localName, string ns, int value)
        {
            // Zero is skipped; other values get the prefix or namespace handling of the namespaced
            // int WriteTag.
            if (value != 0)
            {
                WriteTag(writer, prefix, localName, ns, value);
            }
        }

        /// <summary>
        /// Writes the same element name once per array item, producing a repeated element list in
        /// array order.
        /// </summary>
        public static void WriteNonEmptyTags(XmlWriter writer, string prefix, string localName, string ns, string[] values)
        {
            // A null array writes nothing, just as an empty one does.
            if (values == null)
            {
                return;
            }

            foreach (var item in values)
            {
                // Only null and empty items are skipped here, not whitespace-only ones; an item of
                // "  " passes this test and is written as an empty element after Trim.
                if (!string.IsNullOrEmpty(item))
                {
                    // An empty prefix uses the namespace-only form; otherwise the element is
                    // written with the prefix bound to ns.
                    if (string.IsNullOrEmpty(prefix))
                    {
                        writer.WriteElementString(localName, ns, item.Trim());
                    }
                    else
                    {
                        writer.WriteElementString(prefix, localName, ns, item.Trim());
                    }
                }

            }
        }

        #endregion

        #region WriteTag methods

        /// <summary>
        /// value must not be null, because Trim is called on it unchecked. There is no prefix and
        /// the namespace is null, so the element is written with a bare name.
        /// </summary>
        public static void WriteTag(XmlWriter writer, string localName, string value)
        {
            writer.WriteElementString(localName, null, value.Trim());
        }

        /// <summary>
        /// A prefix with a null namespace relies on the writer already having that prefix bound in
        /// scope, such as the prefixes declared by the envelope header.
        /// </summary>
        public static void WriteTag(XmlWriter writer, string prefix, string localName, string value)
        {
            writer.WriteElementString(prefix, localName, null, value.Trim());
        }

        /// <summary>
        /// Namespaced string form: an empty prefix switches to the two-argument WriteElementString,
        /// and in both branches the value is trimmed.
        /// </summary>
        public static void WriteTag(XmlWriter writer, string prefix, string localName, string ns, string value)
        {
            if (string.IsNullOrEmpty(prefix))
            {
                writer.WriteElementString(localName, ns, value.Trim());
            }
            else
            {
                writer.WriteElementString(prefix, localName, ns, value.Trim());
            }

        }

        public static void WriteTag(XmlWriter writer, string localName, decimal value)
        {
            // The text comes from XmlConvert, the same as in the namespaced overload.
            writer.WriteElementString(localName, null, XmlConvert.ToString(value));
        }

        /// <summary>
        /// XmlConvert gives culture-independent text and keeps the decimal's scale, so 1234.50m is
        /// written as "1234.50" whatever the thread culture.
        /// </summary>
        public static void WriteTag(XmlWriter writer, string prefix, string localName, string ns, decimal value)
        {
            if (string.IsNullOrEmpty(prefix))
            {
                writer.WriteElementString(localName, ns, XmlConvert.ToString(value));
            }
            else
            {
                writer.WriteElementString(prefix, localName, ns, XmlConvert.ToString(value));
            }

        }

        /// <summary>
        /// XmlConvert writes the double in round-trip form, with infinities as "INF" and "-INF",
        /// not in culture-dependent notation.
        /// </summary>
        public static void WriteTag(XmlWriter writer, string localName, double value)
        {
            writer.WriteElementString(localName, null, XmlConvert.ToString(value));
        }

        /// <summary>
        /// The float is converted the same way as the double, with the prefix choosing between the
        /// two WriteElementString forms.
        /// </summary>
        public static void WriteTag(XmlWriter writer, string prefix, string localName, string ns, float value)
        {
            if (string.IsNullOrEmpty(prefix))
            {
                writer.WriteElementString(localName, ns, XmlConvert.ToString(value));
            }
            else
            {
                writer.WriteElementString(prefix, localName, ns, XmlConvert.ToString(value));
            }

        }

        /// <summary>
        /// Invariant integer text, so a negative value is written with a plain leading minus sign.
        /// </summary>
        public static void WriteTag(XmlWriter writer, string localName, int value)
        {
            writer.WriteElementString(localName, null, XmlConvert.ToString(value));
        }

        /// <summary>
        /// Empty prefix means the namespace-only form; otherwise the prefix, name and namespace are
        /// all passed.
        /// </summary>
        public static void WriteTag(XmlWriter writer, string prefix, string localName, string ns, int value)
        {
            if (string.IsNullOrEmpty(prefix))
            {
                writer.WriteElementString(localName, ns, XmlConvert.ToString(value));
            }
            else
            {
                writer.WriteElementString(prefix, localName, ns, XmlConvert.ToString(value));
            }


        }

        /// <summary>
        /// Always writes the date only; the time and the DateTime's Kind play no part in the text.
        /// </summary>
        public static void WriteTag(XmlWriter writer, string localName, DateTime value)
        {
            writer.WriteElementString(localName, null, XmlConvert.ToString(value, "yyyy-MM-dd"));
        }

        /// <summary>
        /// The text comes from DateTimePortion2String, so a portion it does not list produces an
        /// empty element rather than no element.
        /// </summary>
        public static void WriteTag(XmlWriter writer, string localName, DateTime value, DateTimePortion portion)
        {
            writer.WriteElementString(localName, null, DateTimePortion2String(value, portion));
        }

        /// <summary>
        /// The format is caller-chosen and handed to XmlConvert unchanged.
        /// </summary>
        public static void WriteTag(XmlWriter writer, string localName, DateTime value, string format)
        {
            writer.WriteElementString(localName, null, XmlConvert.ToString(value, format));
        }

        /// <summary>
        /// Prefixed, date-only form with the namespace taken from the prefix binding.
        /// </summary>
        public static void WriteTag(XmlWriter writer, string prefix, string localName, DateTime value)
        {
            writer.WriteElementString(prefix, localName, null, XmlConvert.ToString(value, "yyyy-MM-dd"));
        }

        /// <summary>
        /// Namespaced, date-only form; the prefix test chooses which writer call is used.
        /// </summary>
        public static void WriteTag(XmlWriter writer, string prefix, string localName, string ns, DateTime value)
        {
            if (string.IsNullOrEmpty(prefix))
            {
                writer.WriteElementString(localName, ns, XmlConvert.ToString(value, "yyyy-MM-dd"));
            }
            else
            {
                writer.WriteElementString(prefix, localName, ns, XmlConvert.ToString(value, "yyyy-MM-dd"));
            }

        }

        /// <summary>
        /// Portion-based text as in DateTimePortion2String, with the same empty-prefix fallback.
        /// </summary>
        public static void WriteTag(XmlWriter writer, string prefix, string localName, string ns, DateTime value, DateTimePortion portion)
        {
            if (string.IsNullOrEmpty(prefix))
            {
                writer.WriteElementString(localName, ns, DateTimePortion2String(value, portion));
            }
            else
            {
                writer.WriteElementString(prefix, localName, ns, DateTimePortion2String(value, portion));
            }

        }

        /// <summary>
        /// Booleans are written as "1" and "0", not as "true" and "false".
        /// </summary>
        public static void WriteTag(XmlWriter writer, string localName, bool value)
        {
            writer.WriteElementString(localName, null, value == true ? "1" : "0");
        }

        public static void WriteTag(XmlWriter writer, string prefix, string localName, bool value)
        {
            writer.WriteElementString(prefix, localName, null, value == true ? "1" : "0");
        }

        public static void WriteTag(XmlWriter writer, string prefix, string localName, string ns, bool value)
        {
            if (string.IsNullOrEmpty(prefix))
            {
                writer.WriteElementString(localName, ns, value == true ? "1" : "0");
            }
            else
            {
                writer.WriteElementString(prefix, localName, ns, value == true ? "1" : "0");
            }

        }

        /// <summary>
        /// The char becomes a one-character string, written without trimming.
        /// </summary>
        public static void WriteTag(XmlWriter writer, string localName, char value)
        {
            writer.WriteElementString(localName, null, value.ToString());
        }

        public static void WriteTag(XmlWriter writer, string prefix, string localName, char value)
        {
            writer.WriteElementString(prefix, localName, null, value.ToString());
        }

        /// <summary>
        /// Char form with the usual empty-prefix fallback to the namespace-only call.
        /// </summary>
        public static void WriteTag(XmlWriter writer, string prefix, string localName, string ns, char value)
        {
            if (string.IsNullOrEmpty(prefix))
            {
                writer.WriteElementString(localName, ns, value.ToString());
            }
            else
            {
                writer.WriteElementString(prefix, localName, ns, value.ToString());
            }

        }

        /// <summary>
        /// Unlike WriteNonEmptyTags, every item is written and empty strings become empty elements;
        /// a null item throws when Trim is called, but a null array just returns.
        /// </summary>
        public static void WriteTags(XmlWriter writer, string prefix, string localName, string ns, string[] values)
        {
            if (values == null)
            {
                return;
            }

            foreach (var item in values)
            {
                if (string.IsNullOrEmpty(prefix))
                {
                    writer.WriteElementString(localName, ns, item.Trim());
                }
                else
                {
                    writer.WriteElementString(prefix, localName, ns, item.Trim());
                }

            }
        }

        #endregion

        #region G2B envelope

        /// <summary>
        /// Closes, in reverse, the three elements left open by either SerializeG2BMessageHeader
        /// overload. The body must have closed every element it opened, or these calls would close
        /// the wrong ones.
        /// </summary>
        protected static void SerializeG2BMessageFooter(XmlWriter writer) 
        {
            writer.WriteEndElement();//Data
            writer.WriteEndElement();//Content
            writer.WriteEndElement();//B2GDocument

            // Ends the document; any element still open at this point is closed by the writer.
            writer.WriteEndDocument();
        }

        /// <summary>
        /// Opens the envelope with the fixed "b2g" prefix for its namespace and binds the ns2 and
        /// ns3 prefixes on the root. It ends with Data still open, so SerializeG2BMessageFooter
        /// must be called after the body.
        /// </summary>
        protected static void SerializeG2BMessageHeader(string b2g, string ns2, string ns3, string TraderAppId, string TraderId, string TraderMsgId, string AppId, string DocType, string MimeType, string Description, XmlWriter writer)
        {
            writer.WriteStartDocument();
            writer.WriteStartElement("b2g", "B2GDocument", b2g);
            // Declaring ns2 and ns3 on the root lets body code use those prefixes anywhere below,
            // for example through WriteTag overloads that pass a prefix with a null namespace.
            writer.WriteAttributeString("xmlns", "ns2", null, ns2);
            writer.WriteAttributeString("xmlns", "ns3", null, ns3);

            writer.WriteStartElement("b2g", "RequestHeader", b2g);
            // The Id values are fixed strings, so each document has exactly one RequestHeader and
            // one Content carrying these ids.
            writer.WriteAttributeString("Id", "RequestHeaderId");
            // The child order is set by these four calls; reordering them changes the output
            // document.
            writer.WriteElementString("b2g", "AppId", b2g, AppId);
            writer.WriteElementString("b2g", "TraderId", b2g, TraderId);
            writer.WriteElementString("b2g", "TraderAppId", b2g, TraderAppId);
            writer.WriteElementString("b2g", "TraderMsgId", b2g, TraderMsgId);
            writer.WriteEndElement();//Request Header

            writer.WriteStartElement("b2g", "Content", b2g);
            writer.WriteAttributeString("Id", "ContentId");
            writer.WriteElementString("b2g", "DocType", b2g, DocType);
            writer.WriteElementString("b2g", "MimeType", b2g, MimeType);
            writer.WriteElementString("b2g", "Description", b2g, Description);
            // Data is left open with encoding="EMBEDDED"; the message body is written inside it
            // and closed by the footer.
            writer.WriteStartElement("b2g", "Data", b2g);
            writer.WriteAttributeString("encoding", "EMBEDDED");
        }

        /// <summary>
        /// The same envelope with its prefix given and the delegator named when there is one.
        /// </summary>
        protected static void SerializeG2BMessageHeader(string b2g, string ds, string pfx, string TraderAppId, string TraderId, string DelegatorId, string TraderMsgId, string AppId, string DocType, string MimeType, string Description, XmlWriter writer)
        {
            // Same envelope as the other overload, but with a caller-chosen root prefix and a ds
            // binding in place of ns2 and ns3.
            writer.WriteStartDocument();
            writer.WriteStartElement(pfx, "B2GDocument", b2g);
            // Only ds is declared here; the root prefix pfx is bound to b2g by the start element
            // itself.
            writer.WriteAttributeString("xmlns", "ds", null, ds);

            writer.WriteStartElement(pfx, "RequestHeader", b2g);
            writer.WriteAttributeString("Id", "RequestHeaderId");
            writer.WriteElementString(pfx, "AppId", b2g, AppId);
            writer.WriteElementString(pfx, "TraderId", b2g, TraderId);
            // DelegatorId is written only when it is non-blank, and then always between TraderId
            // and TraderAppId.
            if (!string.IsNullOrWhiteSpace(DelegatorId))
                writer.WriteElementString(pfx, "DelegatorId", b2g, DelegatorId);
            writer.WriteElementString(pfx, "TraderAppId", b2g, TraderAppId);
            writer.WriteElementString(pfx, "TraderMsgId", b2g, TraderMsgId);
            writer.WriteEndElement();//Request Header

            // From here on the Content and Data elements match the first overload, with pfx in
            // place of "b2g".
            writer.WriteStartElement(pfx, "Content", b2g);
            writer.WriteAttributeString("Id", "ContentId");
            writer.WriteElementString(pfx, "DocType", b2g, DocType);
            writer.WriteElementString(pfx, "MimeType", b2g, MimeType);
            writer.WriteElementString(pfx, "Description", b2g, Description);
            writer.WriteStartElement(pfx, "Data", b2g);
            writer.WriteAttributeString("encoding", "EMBEDDED");
        }

        #endregion

        #region Helper

        /// <summary>
        /// Maps a portion to a fixed XmlConvert format. For example, a value at 09:07:30 gives
        /// "09:07" for TimeOnly and the date followed by "T09:07:30" for DateAndTime. The Z
        /// variants only append a literal Z and do not convert to UTC, so the caller must pass a
        /// UTC value. Both time-only formats drop the seconds.
        /// </summary>
        private static string DateTimePortion2String(DateTime value, DateTimePortion portion)
        {
            switch (portion)
            {
                case DateTimePortion.DateOnly:
                    return XmlConvert.ToString(value, "yyyy-MM-dd");
                case DateTimePortion.TimeOnly:
                    return XmlConvert.ToString(value, "HH:mm");
                case DateTimePortion.DateAndTime:
                    return XmlConvert.ToString(value, "yyyy-MM-ddTHH:mm:ss");
                case DateTimePortion.UTCDateOnly:
                    return XmlConvert.ToString(value, "yyyy-MM-ddZ");
                case DateTimePortion.UTCTimeOnly:
                    return XmlConvert.ToString(value, "HH:mmZ");
                case DateTimePortion.UTCDateAndTime:
                    return XmlConvert.ToString(value, "yyyy-MM-ddTHH:mm:ssZ");
                // Any unlisted portion yields an empty string, which callers still write as an
                // empty element.
                default:
                    return "";
            }
        }

        /// <summary>
        /// Decides emptiness per portion for the portion-aware namespaced WriteNonEmptyTag.
        /// </summary>
        private static bool IsDateTimePortionEmpty(DateTime value, DateTimePortion portion)
        {
            switch (portion)
            {
                case DateTimePortion.TimeOnly:
                    // Only hours, minutes and seconds are tested, so the date and milliseconds are
                    // ignored; 00:00:00.500 on any day counts as empty.
                    return (value.Hour == 0 && value.Minute == 0 && value.Second == 0);
                case DateTimePortion.UTCTimeOnly:
                    return (value.Hour == 0 && value.Minute == 0 && value.Second == 0);
                default:
                    // Date and date-time portions, and any other portion, count as empty only at
                    // DateTime.MinValue.
                    return value == DateTime.MinValue;
            }
        }


        /// <summary>
        /// Writes the wrapper element only for a non-null item; when T is a value type the test is
        /// always true, so the element is always written.
        /// </summary>
        private static void SerializeNonNullComplexType<T>(XmlWriter writer, T item, string tagName, Action<XmlWriter, T> serialize)
        {
            if (item != null)
            {
                SerializeComplexType(writer, item, tagName, serialize);
            }
        }


        /// <summary>
        /// item is cast to IStructEmpty without a check, so it must implement that interface and
        /// not be null, or the cast or the IsEmpty call throws before anything is written.
        /// </summary>
        public static void SerializeNonEmptyComplexType<T>(XmlWriter writer, T item, string prefix, string tagName, string ns, Action<XmlWriter, T> serialize)
        {
            if (!((IStructEmpty)item).IsEmpty())
            {
                SerializeComplexType(writer, item, prefix, tagName, ns, serialize);
            }
        }


        /// <summary>
        /// The constraint makes IsEmpty callable directly; empty items produce no wrapper element
        /// at all.
        /// </summary>
        public static void SerializeNonEmptyComplexType<T>(XmlWriter writer, T item, string tagName, Action<XmlWriter, T> serialize) where T : IStructEmpty
        {
            if (!item.IsEmpty())
            {
                SerializeComplexType(writer, item, tagName, serialize);
            }
        }

        /// <summary>
        /// Opens the wrapper with the most specific form available: the prefix if given, otherwise
        /// the namespace, otherwise a bare name. It then lets serialize write the contents and
        /// closes the element.
        /// </summary>
        public static void SerializeComplexType<T>(XmlWriter writer, T item, string prefix, string tagName, string ns, Action<XmlWriter, T> serialize)
        {
            try
            {
                if (!string.IsNullOrEmpty(prefix))
                {
                    writer.WriteStartElement(prefix, tagName, ns);
                }
                else if (!string.IsNullOrEmpty(ns))
                {
                    writer.WriteStartElement(tagName, ns);
                }
                else
                {
                    writer.WriteStartElement(tagName);
                }
                // serialize runs right after the start tag, so it may still add attributes to the
                // wrapper before writing any child content.
                serialize(writer, item);
                writer.WriteEndElement();
            }
            catch (Exception ex)
            {
                
                // The exception is logged through Tracer and rethrown unchanged. WriteEndElement
                // is skipped in that case, so the writer is left inside the wrapper and should not
                // be used to continue the document.
                Tracer.LogError(string.Format("SerializeComplexType {0}", ex));
                throw;
                
            }

        }

        /// <summary>
        /// Bare-name version: the element has no prefix or explicit namespace, and exceptions are
        /// logged and rethrown the same way.
        /// </summary>
        public static void SerializeComplexType<T>(XmlWriter writer, T item, string tagName, Action<XmlWriter, T> serialize)
        {
            try
            {
                writer.WriteStartElement(tagName);
                serialize(writer, item);
                writer.WriteEndElement();
            }
            catch (Exception ex)
            {
                // Same log-and-rethrow; a failure inside serialize leaves this element unclosed.
                Tracer.LogError(string.Format("SerializeComplexType {0}", ex));
                throw;

            }

        }

        /// <summary>
        /// Writes one wrapper element per list item and passes its 1-based position to f1, so three
        /// items get 1, 2 and 3. An empty list writes nothing, and a null list throws in the
        /// foreach.
        /// </summary>
        public static void SerializeSequence<T>(XmlWriter writer, List<T> items, string prefix, string tagName, string ns, Action<XmlWriter, T, int> f1)
        {
            // The counter starts at 1, not 0, and goes up only after f1 has written the item.
            int number = 1;
            foreach (T item in items)
            {
                if (!string.IsNullOrEmpty(prefix))
                {
                    writer.WriteStartElement(prefix, tagName, ns);
                }
                else if (!string.IsNullOrEmpty(ns))
                {
                    writer.WriteStartElement(tagName, ns);
                }
                else
                {
                    writer.WriteStartElement(tagName);
                }
                f1(writer, item, number);
                number++;
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Bare-name list form with the same 1-based numbering.
        /// </summary>
        private static void SerializeSequence<T>(XmlWriter writer, List<T> items, string tagName, Action<XmlWriter, T, int> f1)
        {
            int number = 1;
            foreach (T item in items)
            {
                writer.WriteStartElement(tagName);
                f1(writer, item, number);
                number++;
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Array version of the numbered sequence, with identical prefix and namespace selection
        /// and numbering.
        /// </summary>
        public static void SerializeSequence<T>(XmlWriter writer, T[] items, string prefix, string tagName, string ns, Action<XmlWriter, T, int> f1)
        {
            int number = 1;
            foreach (T item in items)
            {
                if (!string.IsNullOrEmpty(prefix))
                {
                    writer.WriteStartElement(prefix, tagName, ns);
                }
                else if (!string.IsNullOrEmpty(ns))
                {
                    writer.WriteStartElement(tagName, ns);
                }
                else
                {
                    writer.WriteStartElement(tagName);
                }
                f1(writer, item, number);
                number++;
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Bare-name numbered array sequence; this one is protected, so derived generators call it
        /// directly.
        /// </summary>
        protected static void SerializeSequence<T>(XmlWriter writer, T[] items, string tagName, Action<XmlWriter, T, int> f1)
        {
            int number = 1;
            foreach (T item in items)
            {
                writer.WriteStartElement(tagName);
                f1(writer, item, number);
                number++;
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Unnumbered list form: f1 gets only the writer and the item.
        /// </summary>
        private static void SerializeSequence<T>(XmlWriter writer, List<T> items, string tagName, Action<XmlWriter, T> f1)
        {
            foreach (T item in items)
            {
                writer.WriteStartElement(tagName);
                f1(writer, item);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Unnumbered array form with prefix and namespace selection.
        /// </summary>
        private static void SerializeSequence<T>(XmlWriter writer, T[] items, string prefix, string tagName, string ns, Action<XmlWriter, T> f1)
        {
            foreach (T item in items)
            {
                if (!string.IsNullOrEmpty(prefix))
                {
                    writer.WriteStartElement(prefix, tagName, ns);
                }
                else if (!string.IsNullOrEmpty(ns))
                {
                    writer.WriteStartElement(tagName, ns);
                }
                else
                {
                    writer.WriteStartElement(tagName);
                }
                f1(writer, item);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Unnumbered bare-name array form, available to derived generators.
        /// </summary>
        protected static void SerializeSequence<T>(XmlWriter writer, T[] items, string tagName, Action<XmlWriter, T> f1)
        {
            foreach (T item in items)
            {
                writer.WriteStartElement(tagName);
                f1(writer, item);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes the country value as a CountryOfDispatch element. The empty prefix picks the
        /// prefix-taking WriteTag overload that matches the property's type, so no namespace is
        /// passed.
        /// </summary>
        private static void SerializeCountryOfDispatchType(XmlWriter writer, CountryOfDispatchType country)
        {
            WriteTag(writer, "", "CountryOfDispatch", country.CountryOfDispatch);
        }

        #endregion
    }
}
