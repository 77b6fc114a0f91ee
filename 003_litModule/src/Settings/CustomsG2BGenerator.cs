/*
 * Fills the application model with default customs G2B data. One generator creates a test and a
 * production service configuration. Another creates numbered child nodes that hold candidate
 * PKCS#11 library paths. CustomsG2BUpdater registers an updater bound to the first generator.
 */
using System;
using System.Collections.Generic;
using DevExpress.ExpressApp.Model.Core;
using DevExpress.ExpressApp.Model;
namespace lit.Module.Settings
{
	public static class CustomsG2BUpdater
	{
		public static void UpdateModelInterfaces(ModelNodesGeneratorUpdaters updaters)
		{
			// Adds the updater to the model generation pipeline; Updater.UpdateModelInterfaces
			// reaches it through here.
			updaters.Add(new CustomsG2BNodeUpdater());
		}
	}

	public class CustomsG2BGenerator : ModelNodesGeneratorBase
	{
		protected override void GenerateNodesCore(ModelNode node)
		{
			IModelCustomsG2BNode ModelCustom = (IModelCustomsG2BNode)node;

			String name = "Configurations";
			// Expects a Configurations child of the required type to exist already; both
			// configurations are added under it.
			IModelCustomsG2BConfigurationNodes Configurations = (IModelCustomsG2BConfigurationNodes)((IModelCustomsG2BNode)node).GetNode(name);


			name = "Test";
			Configurations.AddNode<IModelCustomsG2BConfigurationNode>(name);
			IModelCustomsG2BConfigurationNode Test = (IModelCustomsG2BConfigurationNode)Configurations.GetNode(name);
			Test.ServiceUrl = "HTTPS" + "://" + "cistest.apis-it.hr" + ":" + "8446" + "/g2bservis";
			Test.ServiceGS1Url = "HTTPS" + "://" + "cistest.apis-it.hr" + ":" + "8456" + "/g2bupload";
			Test.Caption = name;
			Test.TestIndicator = true;

			// Test is set as the active configuration before Production is created, so it is the
			// default.
			Configurations.ActiveConfiguration = Test;

			name = "Production";
			Configurations.AddNode<IModelCustomsG2BConfigurationNode>(name);
			IModelCustomsG2BConfigurationNode Production = (IModelCustomsG2BConfigurationNode)Configurations.GetNode(name);
			Production.ServiceUrl = "HTTPS" + "://" + "g2b.carina.hr" + ":" + "8446" + "/g2bservis";
			Production.ServiceGS1Url = "HTTPS" + "://" +  "g2b.carina.hr" + ":" + "8456" + "/g2bupload";
			Production.TestIndicator = false;
			Production.Caption = name;
		}
	}

	/// <summary>
	/// The generic argument binds this updater to CustomsG2BGenerator; its UpdateNode runs after
	/// that generator and changes nothing.
	/// </summary>
	public class CustomsG2BNodeUpdater : ModelNodesGeneratorUpdater<CustomsG2BGenerator>
	{

		public override void UpdateNode(ModelNode node)
		{
		}
	}

	public class CustomsG2BPKCS_11DLLGenerator : ModelNodesGeneratorBase
	{
		protected override void GenerateNodesCore(ModelNode node)
		{
			var NewPkcs11DLLs = new List<string>()
			{
				"C:\\Program Files (x86)\\IDPrimeClient\\IDPrimePKCS11.dll"
				, "C:\\Program Files\\IDPrimeClient\\IDPrimePKCS11.dll"
				, "C:\\Program Files (x86)\\Gemalto\\IDGo 800 PKCS#11\\idprimepkcs11.dll"
				, "C:\\Program Files\\Gemalto\\IDGo 800 PKCS#11\\idprimepkcs11.dll"
				, "C:\\Program Files\\ActivIdentity\\ActivClient\\acpkcs211.dll"
				, "C:\\Windows\\SysWOW64\\eTPKCS11.dll"
				, "C:\\Windows\\System32\\eTPKCS11.dll"
			};

			// Node names start at 1 while positions start at 0; for example, the third path gets
			// the name "3" and Index 2.
			int index = 1;
			foreach (string Pkcs11DLL in NewPkcs11DLLs)
			{
				string NodeName = (index).ToString();
				node.AddNode<IModelCustomsG2BPKCS_11DLLNode>(NodeName);
				// Fetches the new child by position; this matches index - 1 only when the node had
				// no children before the loop.
				IModelCustomsG2BPKCS_11DLLNode IIIModelCustomsG2BPKCS_11DLLNode = (IModelCustomsG2BPKCS_11DLLNode)node.GetNode(index - 1);
				IIIModelCustomsG2BPKCS_11DLLNode.Caption = NodeName;
				IIIModelCustomsG2BPKCS_11DLLNode.Index = index - 1;
				IIIModelCustomsG2BPKCS_11DLLNode.DllPath = Pkcs11DLL;
				index++;
			}


		}
	}
}
