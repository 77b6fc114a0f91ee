/*
 * Defines a non-persistent XAF domain component that carries an Intrastat declaration together
 * with a message sender name, filled either through the four-argument constructor or by setting
 * the properties after the empty one.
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
public class IR001Data {
	/// <summary>
	/// Id is the key XAF uses to tell instances of this component apart, and Browsable(false) keeps
	/// it out of generated views.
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

	public IR001Data(string ammendmentCode,
									string remarks,
									Intrastat declaration,
									string messageSender) {
		this.declaration = declaration;
		MessageSender = messageSender;
	}

	public IR001Data() {
	}


}
