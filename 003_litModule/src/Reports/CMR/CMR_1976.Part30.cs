/*
 * Lays out the CMR goods rows (description, nature, packing, package count, marks bound per
 * record), numbered bilingual column captions, and header-bound boxes for carrier remarks, annexed
 * documents and takeover place.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.BarCode;
using DevExpress.XtraPrinting.BarCode.Native;
using System.Collections.Generic;
using DevExpress.Xpo;
using System.Windows.Forms;
using lit.Module.BusinessObjects;
using DevExpress.Data.Filtering;
using System.Security.Cryptography;
using System.Net.Http;
using RestSharp;
using FINAConnector;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using DevExpress.XtraReports.Expressions;
using DevExpress.XtraReports.UI.CrossBandControls;
using SecureBlackbox;
using SecureBlackbox.PKI;
using DevExpress.XtraReports.Serialization;
using DevExpress.Xpo.DB;

namespace lit.Module.Reports.CMR
{
	public partial class CMR_1976
	{
		/// <summary>
		/// The BeforePrint bindings replace the fixed Text on bound labels, and "{0:#}" prints a
		/// package count of 0 as empty.
		/// </summary>
		private void InitializeComponentPart30()
		{
			 this.xrPanel315.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrPanel315.SizeF = new System.Drawing.SizeF(90F, 228F);
			 this.xrPanel315.StylePriority.UseBorders = false;
			 this.xrPanel315.StylePriority.UsePadding = false;
			 this.xrPanel315.StylePriority.UseTextAlignment = false;
			 this.xrLabel874.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel874.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Description]")});
			 this.xrLabel874.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			 this.xrLabel874.ForeColor = System.Drawing.Color.Black;
			 this.xrLabel874.LocationFloat = new DevExpress.Utils.PointFloat(24.91997F, 27.50002F);
			 this.xrLabel874.Multiline = true;
			 this.xrLabel874.Name = "xrLabel874";
			 this.xrLabel874.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel874.SizeF = new System.Drawing.SizeF(405.08F, 22.49998F);
			 this.xrLabel874.StylePriority.UseBorders = false;
			 this.xrLabel874.StylePriority.UseFont = false;
			 this.xrLabel874.StylePriority.UseForeColor = false;
			 this.xrLabel874.Text = "Prijevoznik (S07)";
			 this.xrLabel875.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel875.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NatureOfTheGoods]")});
			 this.xrLabel875.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			 this.xrLabel875.ForeColor = System.Drawing.Color.Black;
			 this.xrLabel875.LocationFloat = new DevExpress.Utils.PointFloat(325F, 2.50005F);
			 this.xrLabel875.Multiline = true;
			 this.xrLabel875.Name = "xrLabel875";
			 this.xrLabel875.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel875.SizeF = new System.Drawing.SizeF(105F, 22.49995F);
			 this.xrLabel875.StylePriority.UseBorders = false;
			 this.xrLabel875.StylePriority.UseFont = false;
			 this.xrLabel875.StylePriority.UseForeColor = false;
			 this.xrLabel875.Text = "Prijevoznik (S07)";
			 this.xrLabel876.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel876.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MethodOfPacking]")});
			 this.xrLabel876.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			 this.xrLabel876.ForeColor = System.Drawing.Color.Black;
			 this.xrLabel876.LocationFloat = new DevExpress.Utils.PointFloat(224.92F, 2.50005F);
			 this.xrLabel876.Multiline = true;
			 this.xrLabel876.Name = "xrLabel876";
			 this.xrLabel876.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel876.SizeF = new System.Drawing.SizeF(87.50005F, 22.49995F);
			 this.xrLabel876.StylePriority.UseBorders = false;
			 this.xrLabel876.StylePriority.UseFont = false;
			 this.xrLabel876.StylePriority.UseForeColor = false;
			 this.xrLabel876.Text = "Prijevoznik (S07)";
			 this.xrLabel877.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel877.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[NumberOfPackages]")});
			 this.xrLabel877.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			 this.xrLabel877.ForeColor = System.Drawing.Color.Black;
			 this.xrLabel877.LocationFloat = new DevExpress.Utils.PointFloat(124.92F, 2.5F);
			 this.xrLabel877.Multiline = true;
			 this.xrLabel877.Name = "xrLabel877";
			 this.xrLabel877.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel877.SizeF = new System.Drawing.SizeF(75.07997F, 22.5F);
			 this.xrLabel877.StylePriority.UseBorders = false;
			 this.xrLabel877.StylePriority.UseFont = false;
			 this.xrLabel877.StylePriority.UseForeColor = false;
			 this.xrLabel877.Text = "Prijevoznik (S07)";
			 this.xrLabel877.TextFormatString = "{0:#}";
			 this.xrLabel878.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel878.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[MarksAndNumbers]")});
			 this.xrLabel878.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			 this.xrLabel878.ForeColor = System.Drawing.Color.Black;
			 this.xrLabel878.LocationFloat = new DevExpress.Utils.PointFloat(24.91997F, 2.500019F);
			 this.xrLabel878.Multiline = true;
			 this.xrLabel878.Name = "xrLabel878";
			 this.xrLabel878.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel878.SizeF = new System.Drawing.SizeF(87.58003F, 22.49998F);
			 this.xrLabel878.StylePriority.UseBorders = false;
			 this.xrLabel878.StylePriority.UseFont = false;
			 this.xrLabel878.StylePriority.UseForeColor = false;
			 this.xrLabel878.Text = "Prijevoznik (S07)";
			 this.xrPanel316.Borders = DevExpress.XtraPrinting.BorderSide.Left;
			 this.xrPanel316.CanGrow = false;
			 this.xrPanel316.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																								this.xrLabel874,
																								this.xrLabel875,
																								this.xrLabel876,
																								this.xrLabel877,
																								this.xrLabel878});
			 this.xrPanel316.KeepTogether = false;
			 this.xrPanel316.LocationFloat = new DevExpress.Utils.PointFloat(25F, 0F);
			 this.xrPanel316.Name = "xrPanel316";
			 this.xrPanel316.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrPanel316.SizeF = new System.Drawing.SizeF(430F, 228F);
			 this.xrPanel316.StylePriority.UseBorders = false;
			 this.xrPanel316.StylePriority.UsePadding = false;
			 this.xrPanel316.StylePriority.UseTextAlignment = false;
			 this.detailBand6.BorderColor = System.Drawing.Color.Black;
			 this.detailBand6.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							   this.xrLabel865,
																							   this.xrLabel866,
																							   this.xrLabel867,
																							   this.xrLabel868,
																							   this.xrPanel313,
																							   this.xrPanel314,
																							   this.xrPanel315,
																							   this.xrPanel316});
			 this.detailBand6.ForeColor = System.Drawing.Color.Black;
			 this.detailBand6.HeightF = 228F;
			 this.detailBand6.Name = "detailBand6";
			 this.detailBand6.StylePriority.UseBorderColor = false;
			 this.detailBand6.StylePriority.UseForeColor = false;
			 this.xrLabel879.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel879.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			 this.xrLabel879.LocationFloat = new DevExpress.Utils.PointFloat(25.4997F, 2.670288E-05F);
			 this.xrLabel879.Multiline = true;
			 this.xrLabel879.Name = "xrLabel879";
			 this.xrLabel879.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel879.SizeF = new System.Drawing.SizeF(62.50024F, 25F);
			 this.xrLabel879.StylePriority.UseBorders = false;
			 this.xrLabel879.StylePriority.UseFont = false;
			 this.xrLabel879.StylePriority.UseTextAlignment = false;
			 this.xrLabel879.Text = "Zapremina m3\r\nVolume m3";
			 this.xrLabel879.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			 this.xrLabel880.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel880.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			 this.xrLabel880.LocationFloat = new DevExpress.Utils.PointFloat(1.999807F, 0F);
			 this.xrLabel880.Multiline = true;
			 this.xrLabel880.Name = "xrLabel880";
			 this.xrLabel880.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel880.SizeF = new System.Drawing.SizeF(22.92F, 25F);
			 this.xrLabel880.StylePriority.UseBorders = false;
			 this.xrLabel880.StylePriority.UseFont = false;
			 this.xrLabel880.StylePriority.UseTextAlignment = false;
			 this.xrLabel880.Text = "12";
			 this.xrLabel880.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			 this.xrPanel317.Borders = DevExpress.XtraPrinting.BorderSide.Left;
			 this.xrPanel317.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.xrLabel879,
																							  this.xrLabel880});
			 this.xrPanel317.LocationFloat = new DevExpress.Utils.PointFloat(610F, 2F);
			 this.xrPanel317.Name = "xrPanel317";
			 this.xrPanel317.SizeF = new System.Drawing.SizeF(88F, 30F);
			 this.xrPanel317.StylePriority.UseBorders = false;
			 this.xrLabel881.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel881.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			 this.xrLabel881.LocationFloat = new DevExpress.Utils.PointFloat(24.92005F, 2.527237E-05F);
			 this.xrLabel881.Multiline = true;
			 this.xrLabel881.Name = "xrLabel881";
			 this.xrLabel881.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel881.SizeF = new System.Drawing.SizeF(62.57983F, 25F);
			 this.xrLabel881.StylePriority.UseBorders = false;
			 this.xrLabel881.StylePriority.UseFont = false;
			 this.xrLabel881.StylePriority.UseTextAlignment = false;
			 this.xrLabel881.Text = "Bruto težina, kg\r\nPoids brut, kg";
			 this.xrLabel881.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			 this.xrLabel882.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel882.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			 this.xrLabel882.LocationFloat = new DevExpress.Utils.PointFloat(2.000069F, 0F);
			 this.xrLabel882.Multiline = true;
			 this.xrLabel882.Name = "xrLabel882";
			 this.xrLabel882.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel882.SizeF = new System.Drawing.SizeF(22.91998F, 25F);
			 this.xrLabel882.StylePriority.UseBorders = false;
			 this.xrLabel882.StylePriority.UseFont = false;
			 this.xrLabel882.StylePriority.UseTextAlignment = false;
			 this.xrLabel882.Text = "11";
			 this.xrLabel882.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			 this.xrPanel318.Borders = DevExpress.XtraPrinting.BorderSide.Left;
			 this.xrPanel318.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.xrLabel881,
																							  this.xrLabel882});
			 this.xrPanel318.LocationFloat = new DevExpress.Utils.PointFloat(520F, 2F);
			 this.xrPanel318.Name = "xrPanel318";
			 this.xrPanel318.SizeF = new System.Drawing.SizeF(90F, 30F);
			 this.xrPanel318.StylePriority.UseBorders = false;
			 this.xrLabel883.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel883.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			 this.xrLabel883.LocationFloat = new DevExpress.Utils.PointFloat(24.92002F, 2.670288E-05F);
			 this.xrLabel883.Multiline = true;
			 this.xrLabel883.Name = "xrLabel883";
			 this.xrLabel883.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel883.SizeF = new System.Drawing.SizeF(62.57993F, 25F);
			 this.xrLabel883.StylePriority.UseBorders = false;
			 this.xrLabel883.StylePriority.UseFont = false;
			 this.xrLabel883.StylePriority.UseTextAlignment = false;
			 this.xrLabel883.Text = "Statistički broj\r\nNo. statistique";
			 this.xrLabel883.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			 this.xrLabel884.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel884.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			 this.xrLabel884.LocationFloat = new DevExpress.Utils.PointFloat(2.000008F, 0F);
			 this.xrLabel884.Multiline = true;
			 this.xrLabel884.Name = "xrLabel884";
			 this.xrLabel884.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel884.SizeF = new System.Drawing.SizeF(22.92F, 25F);
			 this.xrLabel884.StylePriority.UseBorders = false;
			 this.xrLabel884.StylePriority.UseFont = false;
			 this.xrLabel884.StylePriority.UseTextAlignment = false;
			 this.xrLabel884.Text = "10";
			 this.xrLabel884.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			 this.xrPanel319.Borders = DevExpress.XtraPrinting.BorderSide.Left;
			 this.xrPanel319.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.xrLabel883,
																							  this.xrLabel884});
			 this.xrPanel319.LocationFloat = new DevExpress.Utils.PointFloat(430F, 2F);
			 this.xrPanel319.Name = "xrPanel319";
			 this.xrPanel319.SizeF = new System.Drawing.SizeF(90F, 30F);
			 this.xrPanel319.StylePriority.UseBorders = false;
			 this.xrLabel885.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel885.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			 this.xrLabel885.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
			 this.xrLabel885.Multiline = true;
			 this.xrLabel885.Name = "xrLabel885";
			 this.xrLabel885.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel885.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
			 this.xrLabel885.StylePriority.UseBorders = false;
			 this.xrLabel885.StylePriority.UseFont = false;
			 this.xrLabel885.StylePriority.UseTextAlignment = false;
			 this.xrLabel885.Text = "Vrsta ambalaže\r\nNature de \r\nl\'emballage";
			 this.xrLabel885.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			 this.xrLabel886.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel886.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			 this.xrLabel886.LocationFloat = new DevExpress.Utils.PointFloat(2.288818E-05F, 0F);
			 this.xrLabel886.Multiline = true;
			 this.xrLabel886.Name = "xrLabel886";
			 this.xrLabel886.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel886.SizeF = new System.Drawing.SizeF(22.92F, 25F);
			 this.xrLabel886.StylePriority.UseBorders = false;
			 this.xrLabel886.StylePriority.UseFont = false;
			 this.xrLabel886.StylePriority.UseTextAlignment = false;
			 this.xrLabel886.Text = "8";
			 this.xrLabel886.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			 this.xrPanel320.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrPanel320.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.xrLabel885,
																							  this.xrLabel886});
			 this.xrPanel320.LocationFloat = new DevExpress.Utils.PointFloat(202F, 2F);
			 this.xrPanel320.Name = "xrPanel320";
			 this.xrPanel320.SizeF = new System.Drawing.SizeF(100F, 30F);
			 this.xrPanel320.StylePriority.UseBorders = false;
			 this.xrLabel887.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel887.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			 this.xrLabel887.LocationFloat = new DevExpress.Utils.PointFloat(23F, 0F);
			 this.xrLabel887.Multiline = true;
			 this.xrLabel887.Name = "xrLabel887";
			 this.xrLabel887.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel887.SizeF = new System.Drawing.SizeF(100F, 25F);
			 this.xrLabel887.StylePriority.UseBorders = false;
			 this.xrLabel887.StylePriority.UseFont = false;
			 this.xrLabel887.StylePriority.UseTextAlignment = false;
			 this.xrLabel887.Text = "Vrsta robe\r\nDesignation des merchandises";
			 this.xrLabel887.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			 this.xrLabel888.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel888.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			 this.xrLabel888.LocationFloat = new DevExpress.Utils.PointFloat(5.149841E-05F, 0F);
			 this.xrLabel888.Multiline = true;
			 this.xrLabel888.Name = "xrLabel888";
			 this.xrLabel888.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel888.SizeF = new System.Drawing.SizeF(22.92F, 25F);
			 this.xrLabel888.StylePriority.UseBorders = false;
			 this.xrLabel888.StylePriority.UseFont = false;
			 this.xrLabel888.StylePriority.UseTextAlignment = false;
			 this.xrLabel888.Text = "9";
			 this.xrLabel888.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			 this.xrPanel321.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			 this.xrPanel321.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.xrLabel887,
																							  this.xrLabel888});
			 this.xrPanel321.LocationFloat = new DevExpress.Utils.PointFloat(302F, 2F);
			 this.xrPanel321.Name = "xrPanel321";
			 this.xrPanel321.SizeF = new System.Drawing.SizeF(128F, 30F);
			 this.xrPanel321.StylePriority.UseBorders = false;
			 this.xrLabel889.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel889.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			 this.xrLabel889.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
			 this.xrLabel889.Multiline = true;
			 this.xrLabel889.Name = "xrLabel889";
			 this.xrLabel889.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel889.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
			 this.xrLabel889.StylePriority.UseBorders = false;
			 this.xrLabel889.StylePriority.UseFont = false;
			 this.xrLabel889.StylePriority.UseTextAlignment = false;
			 this.xrLabel889.Text = "Oznaka i broj\r\nMargues et numeros";
			 this.xrLabel889.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			 this.xrLabel890.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel890.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			 this.xrLabel890.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
			 this.xrLabel890.Multiline = true;
			 this.xrLabel890.Name = "xrLabel890";
			 this.xrLabel890.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel890.SizeF = new System.Drawing.SizeF(22.92F, 25F);
			 this.xrLabel890.StylePriority.UseBorders = false;
			 this.xrLabel890.StylePriority.UseFont = false;
			 this.xrLabel890.StylePriority.UseTextAlignment = false;
			 this.xrLabel890.Text = "6";
			 this.xrLabel890.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			 this.xrPanel322.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			 this.xrPanel322.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.xrLabel889,
																							  this.xrLabel890});
			 this.xrPanel322.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2F);
			 this.xrPanel322.Name = "xrPanel322";
			 this.xrPanel322.SizeF = new System.Drawing.SizeF(100F, 30F);
			 this.xrPanel322.StylePriority.UseBorders = false;
			 this.xrLabel891.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel891.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			 this.xrLabel891.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
			 this.xrLabel891.Multiline = true;
			 this.xrLabel891.Name = "xrLabel891";
			 this.xrLabel891.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel891.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
			 this.xrLabel891.StylePriority.UseBorders = false;
			 this.xrLabel891.StylePriority.UseFont = false;
			 this.xrLabel891.StylePriority.UseTextAlignment = false;
			 this.xrLabel891.Text = "Broj koleta\r\nNombre des colis";
			 this.xrLabel891.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			 this.xrLabel892.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel892.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			 this.xrLabel892.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
			 this.xrLabel892.Multiline = true;
			 this.xrLabel892.Name = "xrLabel892";
			 this.xrLabel892.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel892.SizeF = new System.Drawing.SizeF(22.92F, 25F);
			 this.xrLabel892.StylePriority.UseBorders = false;
			 this.xrLabel892.StylePriority.UseFont = false;
			 this.xrLabel892.StylePriority.UseTextAlignment = false;
			 this.xrLabel892.Text = "7";
			 this.xrLabel892.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			 this.xrPanel323.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrPanel323.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.xrLabel891,
																							  this.xrLabel892});
			 this.xrPanel323.LocationFloat = new DevExpress.Utils.PointFloat(102F, 2F);
			 this.xrPanel323.Name = "xrPanel323";
			 this.xrPanel323.SizeF = new System.Drawing.SizeF(100F, 30F);
			 this.xrPanel323.StylePriority.UseBorders = false;
			 this.xrPanel324.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
			 this.xrPanel324.CanGrow = false;
			 this.xrPanel324.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.xrPanel317,
																							  this.xrPanel318,
																							  this.xrPanel319,
																							  this.xrPanel320,
																							  this.xrPanel321,
																							  this.xrPanel322,
																							  this.xrPanel323});
			 this.xrPanel324.KeepTogether = false;
			 this.xrPanel324.LocationFloat = new DevExpress.Utils.PointFloat(24.99999F, 437.5F);
			 this.xrPanel324.Name = "xrPanel324";
			 this.xrPanel324.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrPanel324.SizeF = new System.Drawing.SizeF(700F, 32F);
			 this.xrPanel324.StylePriority.UseBorders = false;
			 this.xrPanel324.StylePriority.UsePadding = false;
			 this.xrPanel324.StylePriority.UseTextAlignment = false;
			 this.xrLabel893.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel893.Font = new System.Drawing.Font("Arial Narrow", 20F, System.Drawing.FontStyle.Bold);
			 this.xrLabel893.LocationFloat = new DevExpress.Utils.PointFloat(27.00001F, 0F);
			 this.xrLabel893.Multiline = true;
			 this.xrLabel893.Name = "xrLabel893";
			 this.xrLabel893.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 2, 100F);
			 this.xrLabel893.SizeF = new System.Drawing.SizeF(23F, 34F);
			 this.xrLabel893.StylePriority.UseBorders = false;
			 this.xrLabel893.StylePriority.UseFont = false;
			 this.xrLabel893.StylePriority.UsePadding = false;
			 this.xrLabel893.StylePriority.UseTextAlignment = false;
			 this.xrLabel893.Text = "D";
			 this.xrLabel893.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			 this.xrLabel894.Angle = 90F;
			 this.xrLabel894.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel894.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\' slovo ADR.\ncas echeant, le lettre ADR.\'")});
			 this.xrLabel894.Font = new System.Drawing.Font("Arial", 6F);
			 this.xrLabel894.LocationFloat = new DevExpress.Utils.PointFloat(725F, 187.5F);
			 this.xrLabel894.Multiline = true;
			 this.xrLabel894.Name = "xrLabel894";
			 this.xrLabel894.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
			 this.xrLabel894.SizeF = new System.Drawing.SizeF(25F, 282F);
			 this.xrLabel894.StylePriority.UseBorders = false;
			 this.xrLabel894.StylePriority.UseFont = false;
			 this.xrLabel894.StylePriority.UsePadding = false;
			 this.xrLabel894.StylePriority.UseTextAlignment = false;
			 this.xrLabel894.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grasse" +
				"s doivent etre remplies par le transporteur";
			 this.xrLabel894.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
			 this.xrLabel895.Angle = 90F;
			 this.xrLabel895.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel895.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'mora popuniti prijevoznik \nde lignes grasses doivent etre remplies par le transp" +
					"orteur\'")});
			 this.xrLabel895.Font = new System.Drawing.Font("Arial", 6F);
			 this.xrLabel895.LocationFloat = new DevExpress.Utils.PointFloat(0F, 66.49997F);
			 this.xrLabel895.Multiline = true;
			 this.xrLabel895.Name = "xrLabel895";
			 this.xrLabel895.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel895.SizeF = new System.Drawing.SizeF(25F, 403F);
			 this.xrLabel895.StylePriority.UseBorders = false;
			 this.xrLabel895.StylePriority.UseFont = false;
			 this.xrLabel895.StylePriority.UseTextAlignment = false;
			 this.xrLabel895.Text = "Sa debelim crtama mora popuniti prijevoznik les parties encadrees de lignes grasse" +
				"s doivent etre remplies par le transporteur";
			 this.xrLabel895.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
			 this.xrLabel896.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel896.Font = new System.Drawing.Font("Arial", 6F);
			 this.xrLabel896.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
			 this.xrLabel896.Multiline = true;
			 this.xrLabel896.Name = "xrLabel896";
			 this.xrLabel896.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel896.SizeF = new System.Drawing.SizeF(198.96F, 25F);
			 this.xrLabel896.StylePriority.UseBorders = false;
			 this.xrLabel896.StylePriority.UseFont = false;
			 this.xrLabel896.StylePriority.UseTextAlignment = false;
			 this.xrLabel896.Text = "Primjedbe i ograničenja prijevoznika\r\nReserves et observations du transporter";
			 this.xrLabel896.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			 this.xrLabel897.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel897.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			 this.xrLabel897.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
			 this.xrLabel897.Multiline = true;
			 this.xrLabel897.Name = "xrLabel897";
			 this.xrLabel897.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel897.SizeF = new System.Drawing.SizeF(22.92F, 25F);
			 this.xrLabel897.StylePriority.UseBorders = false;
			 this.xrLabel897.StylePriority.UseFont = false;
			 this.xrLabel897.StylePriority.UseTextAlignment = false;
			 this.xrLabel897.Text = "18";
			 this.xrLabel897.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			 this.xrPanel325.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrPanel325.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.xrLabel896,
																							  this.xrLabel897});
			 this.xrPanel325.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 2.500008F);
			 this.xrPanel325.Name = "xrPanel325";
			 this.xrPanel325.SizeF = new System.Drawing.SizeF(225F, 25F);
			 this.xrPanel325.StylePriority.UseBorders = false;
			 this.xrLabel898.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel898.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[CarriersReservationsAndObservations]")});
			 this.xrLabel898.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			 this.xrLabel898.ForeColor = System.Drawing.Color.Black;
			 this.xrLabel898.LocationFloat = new DevExpress.Utils.PointFloat(24.92001F, 27.50003F);
			 this.xrLabel898.Multiline = true;
			 this.xrLabel898.Name = "xrLabel898";
			 this.xrLabel898.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel898.SizeF = new System.Drawing.SizeF(323.0799F, 105.5F);
			 this.xrLabel898.StylePriority.UseBorders = false;
			 this.xrLabel898.StylePriority.UseFont = false;
			 this.xrLabel898.StylePriority.UseForeColor = false;
			 this.xrLabel898.Text = "Prijevoznik (S07)";
			 this.xrPanel326.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
			 this.xrPanel326.CanGrow = false;
			 this.xrPanel326.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.xrPanel325,
																							  this.xrLabel898});
			 this.xrPanel326.KeepTogether = false;
			 this.xrPanel326.LocationFloat = new DevExpress.Utils.PointFloat(375F, 304F);
			 this.xrPanel326.Name = "xrPanel326";
			 this.xrPanel326.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrPanel326.SizeF = new System.Drawing.SizeF(350F, 133F);
			 this.xrPanel326.StylePriority.UseBorders = false;
			 this.xrPanel326.StylePriority.UsePadding = false;
			 this.xrPanel326.StylePriority.UseTextAlignment = false;
			 this.xrLabel899.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel899.Font = new System.Drawing.Font("Arial", 6F);
			 this.xrLabel899.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
			 this.xrLabel899.Multiline = true;
			 this.xrLabel899.Name = "xrLabel899";
			 this.xrLabel899.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel899.SizeF = new System.Drawing.SizeF(198.96F, 25F);
			 this.xrLabel899.StylePriority.UseBorders = false;
			 this.xrLabel899.StylePriority.UseFont = false;
			 this.xrLabel899.StylePriority.UseTextAlignment = false;
			 this.xrLabel899.Text = "Popratne liste\r\nDocuments annexes";
			 this.xrLabel899.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			 this.xrLabel900.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel900.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			 this.xrLabel900.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
			 this.xrLabel900.Multiline = true;
			 this.xrLabel900.Name = "xrLabel900";
			 this.xrLabel900.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel900.SizeF = new System.Drawing.SizeF(22.92F, 25F);
			 this.xrLabel900.StylePriority.UseBorders = false;
			 this.xrLabel900.StylePriority.UseFont = false;
			 this.xrLabel900.StylePriority.UseTextAlignment = false;
			 this.xrLabel900.Text = "5";
			 this.xrLabel900.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			 this.xrPanel327.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrPanel327.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.xrLabel899,
																							  this.xrLabel900});
			 this.xrPanel327.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
			 this.xrPanel327.Name = "xrPanel327";
			 this.xrPanel327.SizeF = new System.Drawing.SizeF(225F, 25F);
			 this.xrPanel327.StylePriority.UseBorders = false;
			 this.xrLabel901.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel901.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[AnnexedDocuments]")});
			 this.xrLabel901.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			 this.xrLabel901.ForeColor = System.Drawing.Color.Black;
			 this.xrLabel901.LocationFloat = new DevExpress.Utils.PointFloat(25F, 27.5F);
			 this.xrLabel901.Multiline = true;
			 this.xrLabel901.Name = "xrLabel901";
			 this.xrLabel901.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel901.SizeF = new System.Drawing.SizeF(325F, 45.5F);
			 this.xrLabel901.StylePriority.UseBorders = false;
			 this.xrLabel901.StylePriority.UseFont = false;
			 this.xrLabel901.StylePriority.UseForeColor = false;
			 this.xrLabel901.Text = "Prijevoznik (S07)";
			 this.xrPanel328.Borders = DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top;
			 this.xrPanel328.CanGrow = false;
			 this.xrPanel328.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.xrPanel327,
																							  this.xrLabel901});
			 this.xrPanel328.KeepTogether = false;
			 this.xrPanel328.LocationFloat = new DevExpress.Utils.PointFloat(25F, 364F);
			 this.xrPanel328.Name = "xrPanel328";
			 this.xrPanel328.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrPanel328.SizeF = new System.Drawing.SizeF(350F, 73F);
			 this.xrPanel328.StylePriority.UseBorders = false;
			 this.xrPanel328.StylePriority.UsePadding = false;
			 this.xrPanel328.StylePriority.UseTextAlignment = false;
			 this.xrLabel902.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel902.Font = new System.Drawing.Font("Arial", 6F);
			 this.xrLabel902.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
			 this.xrLabel902.Multiline = true;
			 this.xrLabel902.Name = "xrLabel902";
			 this.xrLabel902.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel902.SizeF = new System.Drawing.SizeF(300F, 25F);
			 this.xrLabel902.StylePriority.UseBorders = false;
			 this.xrLabel902.StylePriority.UseFont = false;
			 this.xrLabel902.StylePriority.UseTextAlignment = false;
			 this.xrLabel902.Text = "Mjesto i datum preuzimanja (mjesto, zemlja)\r\nLieu et date de la prise en charge " +
				"de la merchandise (lieu, pays)";
			 this.xrLabel902.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			 this.xrLabel903.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel903.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			 this.xrLabel903.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
			 this.xrLabel903.Multiline = true;
			 this.xrLabel903.Name = "xrLabel903";
			 this.xrLabel903.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel903.SizeF = new System.Drawing.SizeF(22.92F, 25F);
			 this.xrLabel903.StylePriority.UseBorders = false;
			 this.xrLabel903.StylePriority.UseFont = false;
			 this.xrLabel903.StylePriority.UseTextAlignment = false;
			 this.xrLabel903.Text = "4";
			 this.xrLabel903.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			 this.xrPanel329.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrPanel329.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
																							  this.xrLabel902,
																							  this.xrLabel903});
			 this.xrPanel329.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
			 this.xrPanel329.Name = "xrPanel329";
			 this.xrPanel329.SizeF = new System.Drawing.SizeF(322.92F, 25F);
			 this.xrPanel329.StylePriority.UseBorders = false;
			 this.xrLabel904.Borders = DevExpress.XtraPrinting.BorderSide.None;
			 this.xrLabel904.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[PlaceOfTakeover]")});
			 this.xrLabel904.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
			 this.xrLabel904.ForeColor = System.Drawing.Color.Black;
			 this.xrLabel904.LocationFloat = new DevExpress.Utils.PointFloat(24.92005F, 27.5F);
			 this.xrLabel904.Multiline = true;
			 this.xrLabel904.Name = "xrLabel904";
			 this.xrLabel904.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
			 this.xrLabel904.SizeF = new System.Drawing.SizeF(325.0799F, 32.5F);
			 this.xrLabel904.StylePriority.UseBorders = false;
		}
	}
}
