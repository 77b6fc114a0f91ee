using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace lit.Module.Clients {

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://infodom.hr/")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://infodom.hr/", IsNullable = false)]
	public class PredajZahtjevZaInspekcijskiNadzorResponse {

		private Greske predajZahtjevZaInspekcijskiNadzorResultField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("PredajZahtjevZaInspekcijskiNadzorResult")]
		public Greske PredajZahtjevZaInspekcijskiNadzorResult {
			get {
				return this.predajZahtjevZaInspekcijskiNadzorResultField;
			}
			set {
				this.predajZahtjevZaInspekcijskiNadzorResultField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://infodom.hr/")]
	public class Greske {

		private int idZahtjevaField;

		private int brojGresakaField;

		private bool imaGreskeField;

		private Greska[] listaGresakaField;

		/// <remarks/>
		public int IdZahtjeva {
			get {
				return this.idZahtjevaField;
			}
			set {
				this.idZahtjevaField = value;
			}
		}

		/// <remarks/>
		public int BrojGresaka {
			get {
				return this.brojGresakaField;
			}
			set {
				this.brojGresakaField = value;
			}
		}

		/// <remarks/>
		public bool ImaGreske {
			get {
				return this.imaGreskeField;
			}
			set {
				this.imaGreskeField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
		public Greska[] ListaGresaka {
			get {
				return this.listaGresakaField;
			}
			set {
				this.listaGresakaField = value;
			}
		}
	}

	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://infodom.hr/")]
	public class Greska {

		private int kodGreskeField;

		private string opisGreskeField;

		/// <remarks/>
		public int KodGreske {
			get {
				return this.kodGreskeField;
			}
			set {
				this.kodGreskeField = value;
			}
		}

		/// <remarks/>
		public string OpisGreske {
			get {
				return this.opisGreskeField;
			}
			set {
				this.opisGreskeField = value;
			}
		}
	}
}
