/*
 * Defines a non-persistent XAF domain component holding an Intrastat declaration and a message
 * sender name; it mirrors the IR001 data component field for field, so a change to one usually
 * needs the same change in the other.
 */
using System;
using System.ComponentModel;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Utils;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
using DevExpress.Xpo;

namespace lit.Module.BusinessObjects.INST;


[DomainComponent]
public class IR002Data
{
    /// <summary>
    /// Marked as the XAF key so views and object spaces can identify each instance, while
    /// Browsable(false) hides it from the user.
    /// </summary>
    [Browsable(false)]
    [DevExpress.ExpressApp.Data.Key]
    public Guid Id;
#pragma warning disable BC1000
#pragma warning disable BC2008
    public Intrastat declaration { get; set; }
    public string MessageSender { get; set; }

#pragma warning restore BC1000
#pragma warning restore BC2008

    public IR002Data(string ammendmentCode,
                                    string remarks,
                                    Intrastat declaration,
                                    string messageSender)
    {
        this.declaration = declaration;
        MessageSender = messageSender;
    }

    /// <summary>
    /// The parameterless constructor leaves declaration and MessageSender null, so callers using it
    /// must set both properties before the object is shown or processed.
    /// </summary>
    public IR002Data()
    {
    }


}
