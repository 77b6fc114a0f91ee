/*
 * Declares an internal class in the GSI namespace that has no members.
 */
using lit.Module.BusinessObjects;
using lit.Module.utils;
using System.Xml.Serialization;

namespace lit.Module.Processors.GSI
{
    internal class GSIMessageProcessor
    {
    }
}
