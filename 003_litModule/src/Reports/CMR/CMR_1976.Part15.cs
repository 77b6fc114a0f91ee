using DevExpress.XtraReports.UI;

namespace lit.Module.Reports.CMR {
    public partial class CMR_1976 : XtraReport {
		private void InitializeComponentPart15() {
            xrLabel380.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel380.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            xrLabel380.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            xrLabel380.Multiline = true;
            xrLabel380.Name = "xrLabel380";
            xrLabel380.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel380.SizeF = new System.Drawing.SizeF(62.57998F, 25F);
            xrLabel380.StylePriority.UseBorders = false;
            xrLabel380.StylePriority.UseFont = false;
            xrLabel380.StylePriority.UseTextAlignment = false;
            xrLabel380.Text = "Ispostavljeno u\r\nEtablie a";
            xrLabel380.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel381
            // 
            xrLabel381.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel381.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xrLabel381.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            xrLabel381.Multiline = true;
            xrLabel381.Name = "xrLabel381";
            xrLabel381.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel381.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            xrLabel381.StylePriority.UseBorders = false;
            xrLabel381.StylePriority.UseFont = false;
            xrLabel381.StylePriority.UseTextAlignment = false;
            xrLabel381.Text = "21";
            xrLabel381.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel382
            // 
            xrLabel382.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel382.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[IssuePlace]") });
            xrLabel382.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            xrLabel382.ForeColor = System.Drawing.Color.Black;
            xrLabel382.LocationFloat = new DevExpress.Utils.PointFloat(87.5F, 3.500015F);
            xrLabel382.Multiline = true;
            xrLabel382.Name = "xrLabel382";
            xrLabel382.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel382.SizeF = new System.Drawing.SizeF(139.5F, 36.5F);
            xrLabel382.StylePriority.UseBorders = false;
            xrLabel382.StylePriority.UseFont = false;
            xrLabel382.StylePriority.UseForeColor = false;
            xrLabel382.StylePriority.UseTextAlignment = false;
            xrLabel382.Text = "Prijevoznik (S07)";
            xrLabel382.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
            // 
            // xrPanel152
            // 
            xrPanel152.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrPanel152.CanGrow = false;
            xrPanel152.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrCheckBox5, xrCheckBox6, xrPanel151, xrLabel385 });
            xrPanel152.KeepTogether = false;
            xrPanel152.LocationFloat = new DevExpress.Utils.PointFloat(25F, 197F);
            xrPanel152.Name = "xrPanel152";
            xrPanel152.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrPanel152.SizeF = new System.Drawing.SizeF(350F, 58.99995F);
            xrPanel152.StylePriority.UseBorders = false;
            xrPanel152.StylePriority.UsePadding = false;
            xrPanel152.StylePriority.UseTextAlignment = false;
            // 
            // xrCheckBox5
            // 
            xrCheckBox5.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrCheckBox5.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "CheckBoxState", "[Header].[NonFranco]") });
            xrCheckBox5.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            xrCheckBox5.GlyphOptions.Size = new System.Drawing.SizeF(10F, 10F);
            xrCheckBox5.LocationFloat = new DevExpress.Utils.PointFloat(25F, 38.49991F);
            xrCheckBox5.Name = "xrCheckBox5";
            xrCheckBox5.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrCheckBox5.SizeF = new System.Drawing.SizeF(131.7238F, 11F);
            xrCheckBox5.StylePriority.UseBorders = false;
            xrCheckBox5.StylePriority.UseFont = false;
            xrCheckBox5.StylePriority.UseTextAlignment = false;
            xrCheckBox5.Text = "Plaća primatelj / Non Franco";
            // 
            // xrCheckBox6
            // 
            xrCheckBox6.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrCheckBox6.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "CheckBoxState", "[Header].[Franco]") });
            xrCheckBox6.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            xrCheckBox6.GlyphOptions.Size = new System.Drawing.SizeF(10F, 10F);
            xrCheckBox6.LocationFloat = new DevExpress.Utils.PointFloat(25F, 27.50006F);
            xrCheckBox6.Name = "xrCheckBox6";
            xrCheckBox6.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrCheckBox6.SizeF = new System.Drawing.SizeF(131.7238F, 11F);
            xrCheckBox6.StylePriority.UseTextAlignment = false;
            xrCheckBox6.Text = "Plaća pošiljatelj / Franco";
            // 
            // xrPanel151
            // 
            xrPanel151.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrPanel151.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] { xrLabel383, xrLabel384 });
            xrPanel151.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            xrPanel151.Name = "xrPanel151";
            xrPanel151.SizeF = new System.Drawing.SizeF(154.7238F, 25F);
            xrPanel151.StylePriority.UseBorders = false;
            // 
            // xrLabel383
            // 
            xrLabel383.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel383.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            xrLabel383.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 1.525879E-05F);
            xrLabel383.Multiline = true;
            xrLabel383.Name = "xrLabel383";
            xrLabel383.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel383.SizeF = new System.Drawing.SizeF(131.8038F, 25F);
            xrLabel383.StylePriority.UseBorders = false;
            xrLabel383.StylePriority.UseFont = false;
            xrLabel383.StylePriority.UseTextAlignment = false;
            xrLabel383.Text = "Odredbe o plaćanju vozarine\r\nPresciptions d-affranchissement";
            xrLabel383.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel384
            // 
            xrLabel384.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel384.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xrLabel384.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            xrLabel384.Multiline = true;
            xrLabel384.Name = "xrLabel384";
            xrLabel384.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel384.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            xrLabel384.StylePriority.UseBorders = false;
            xrLabel384.StylePriority.UseFont = false;
            xrLabel384.StylePriority.UseTextAlignment = false;
            xrLabel384.Text = "14";
            xrLabel384.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel385
            // 
            xrLabel385.Borders = DevExpress.XtraPrinting.BorderSide.None;
            xrLabel385.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] { new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[DirectionsToFreightPayment]") });
            xrLabel385.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            xrLabel385.ForeColor = System.Drawing.Color.Black;
            xrLabel385.LocationFloat = new DevExpress.Utils.PointFloat(162.5F, 8.999969F);
            xrLabel385.Multiline = true;
            xrLabel385.Name = "xrLabel385";
            xrLabel385.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel385.SizeF = new System.Drawing.SizeF(185.5F, 40.99998F);
            xrLabel385.StylePriority.UseBorders = false;
            xrLabel385.StylePriority.UseFont = false;
            xrLabel385.StylePriority.UseForeColor = false;
            xrLabel385.Text = "Prijevoznik (S07)";
            // 
            // xrLabel386
            // 
            xrLabel386.Borders = DevExpress.XtraPrinting.BorderSide.Top;
            xrLabel386.CanGrow = false;
            xrLabel386.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            xrLabel386.LocationFloat = new DevExpress.Utils.PointFloat(395.92F, 112F);
            xrLabel386.Multiline = true;
            xrLabel386.Name = "xrLabel386";
            xrLabel386.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel386.SizeF = new System.Drawing.SizeF(66.58F, 22F);
            xrLabel386.StylePriority.UseBorders = false;
            xrLabel386.StylePriority.UseFont = false;
            xrLabel386.StylePriority.UseTextAlignment = false;
            xrLabel386.Text = "Plaća\r\nA payer par";
            xrLabel386.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel387
            // 
            xrLabel387.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel387.CanGrow = false;
            xrLabel387.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            xrLabel387.LocationFloat = new DevExpress.Utils.PointFloat(375F, 112F);
            xrLabel387.Multiline = true;
            xrLabel387.Name = "xrLabel387";
            xrLabel387.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel387.SizeF = new System.Drawing.SizeF(20.92F, 22F);
            xrLabel387.StylePriority.UseBorders = false;
            xrLabel387.StylePriority.UseFont = false;
            xrLabel387.StylePriority.UseTextAlignment = false;
            xrLabel387.Text = "20";
            xrLabel387.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // xrLabel388
            // 
            xrLabel388.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel388.CanGrow = false;
            xrLabel388.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            xrLabel388.LocationFloat = new DevExpress.Utils.PointFloat(375F, 234F);
            xrLabel388.Multiline = true;
            xrLabel388.Name = "xrLabel388";
            xrLabel388.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel388.SizeF = new System.Drawing.SizeF(87.5F, 22F);
            xrLabel388.StylePriority.UseBorders = false;
            xrLabel388.StylePriority.UseFont = false;
            xrLabel388.StylePriority.UseTextAlignment = false;
            xrLabel388.Text = "UKUPNO\r\nTOTAL";
            xrLabel388.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel389
            // 
            xrLabel389.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel389.CanGrow = false;
            xrLabel389.CanShrink = true;
            xrLabel389.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            xrLabel389.LocationFloat = new DevExpress.Utils.PointFloat(375F, 174F);
            xrLabel389.Multiline = true;
            xrLabel389.Name = "xrLabel389";
            xrLabel389.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel389.SizeF = new System.Drawing.SizeF(87.5F, 60F);
            xrLabel389.StylePriority.UseBorders = false;
            xrLabel389.StylePriority.UseFont = false;
            xrLabel389.StylePriority.UsePadding = false;
            xrLabel389.StylePriority.UseTextAlignment = false;
            xrLabel389.Text = "Ostatak\r\nSolde\r\nDodatak\r\nSupplements\r\nOstali troškovi +\r\nFrais accessoirs";
            xrLabel389.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel390
            // 
            xrLabel390.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel390.CanGrow = false;
            xrLabel390.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel390.LocationFloat = new DevExpress.Utils.PointFloat(550.0001F, 234F);
            xrLabel390.Multiline = true;
            xrLabel390.Name = "xrLabel390";
            xrLabel390.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel390.SizeF = new System.Drawing.SizeF(43.75F, 22F);
            xrLabel390.StylePriority.UseBorders = false;
            xrLabel390.StylePriority.UseFont = false;
            // 
            // xrLabel391
            // 
            xrLabel391.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel391.CanGrow = false;
            xrLabel391.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel391.LocationFloat = new DevExpress.Utils.PointFloat(593.7501F, 234F);
            xrLabel391.Multiline = true;
            xrLabel391.Name = "xrLabel391";
            xrLabel391.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel391.SizeF = new System.Drawing.SizeF(43.75F, 22F);
            xrLabel391.StylePriority.UseBorders = false;
            xrLabel391.StylePriority.UseFont = false;
            // 
            // xrLabel392
            // 
            xrLabel392.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel392.CanGrow = false;
            xrLabel392.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel392.LocationFloat = new DevExpress.Utils.PointFloat(550.0001F, 214F);
            xrLabel392.Multiline = true;
            xrLabel392.Name = "xrLabel392";
            xrLabel392.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel392.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            xrLabel392.StylePriority.UseBorders = false;
            xrLabel392.StylePriority.UseFont = false;
            // 
            // xrLabel393
            // 
            xrLabel393.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel393.CanGrow = false;
            xrLabel393.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel393.LocationFloat = new DevExpress.Utils.PointFloat(593.7499F, 214F);
            xrLabel393.Multiline = true;
            xrLabel393.Name = "xrLabel393";
            xrLabel393.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel393.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            xrLabel393.StylePriority.UseBorders = false;
            xrLabel393.StylePriority.UseFont = false;
            // 
            // xrLabel394
            // 
            xrLabel394.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel394.CanGrow = false;
            xrLabel394.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel394.LocationFloat = new DevExpress.Utils.PointFloat(550F, 194F);
            xrLabel394.Multiline = true;
            xrLabel394.Name = "xrLabel394";
            xrLabel394.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel394.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            xrLabel394.StylePriority.UseBorders = false;
            xrLabel394.StylePriority.UseFont = false;
            // 
            // xrLabel395
            // 
            xrLabel395.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel395.CanGrow = false;
            xrLabel395.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel395.LocationFloat = new DevExpress.Utils.PointFloat(593.7499F, 194F);
            xrLabel395.Multiline = true;
            xrLabel395.Name = "xrLabel395";
            xrLabel395.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel395.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            xrLabel395.StylePriority.UseBorders = false;
            xrLabel395.StylePriority.UseFont = false;
            // 
            // xrLabel396
            // 
            xrLabel396.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel396.CanGrow = false;
            xrLabel396.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel396.LocationFloat = new DevExpress.Utils.PointFloat(550.0001F, 174F);
            xrLabel396.Multiline = true;
            xrLabel396.Name = "xrLabel396";
            xrLabel396.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel396.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            xrLabel396.StylePriority.UseBorders = false;
            xrLabel396.StylePriority.UseFont = false;
            // 
            // xrLabel397
            // 
            xrLabel397.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel397.CanGrow = false;
            xrLabel397.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel397.LocationFloat = new DevExpress.Utils.PointFloat(593.7499F, 174F);
            xrLabel397.Multiline = true;
            xrLabel397.Name = "xrLabel397";
            xrLabel397.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel397.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            xrLabel397.StylePriority.UseBorders = false;
            xrLabel397.StylePriority.UseFont = false;
            // 
            // xrLabel398
            // 
            xrLabel398.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel398.CanGrow = false;
            xrLabel398.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel398.LocationFloat = new DevExpress.Utils.PointFloat(550.0001F, 154F);
            xrLabel398.Multiline = true;
            xrLabel398.Name = "xrLabel398";
            xrLabel398.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel398.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            xrLabel398.StylePriority.UseBorders = false;
            xrLabel398.StylePriority.UseFont = false;
            // 
            // xrLabel399
            // 
            xrLabel399.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel399.CanGrow = false;
            xrLabel399.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel399.LocationFloat = new DevExpress.Utils.PointFloat(593.7499F, 154F);
            xrLabel399.Multiline = true;
            xrLabel399.Name = "xrLabel399";
            xrLabel399.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel399.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            xrLabel399.StylePriority.UseBorders = false;
            xrLabel399.StylePriority.UseFont = false;
            // 
            // xrLabel400
            // 
            xrLabel400.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel400.CanGrow = false;
            xrLabel400.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel400.LocationFloat = new DevExpress.Utils.PointFloat(593.7499F, 134F);
            xrLabel400.Multiline = true;
            xrLabel400.Name = "xrLabel400";
            xrLabel400.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel400.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            xrLabel400.StylePriority.UseBorders = false;
            xrLabel400.StylePriority.UseFont = false;
            // 
            // xrLabel401
            // 
            xrLabel401.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel401.CanGrow = false;
            xrLabel401.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel401.LocationFloat = new DevExpress.Utils.PointFloat(549.9999F, 134F);
            xrLabel401.Multiline = true;
            xrLabel401.Name = "xrLabel401";
            xrLabel401.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel401.SizeF = new System.Drawing.SizeF(43.75F, 20F);
            xrLabel401.StylePriority.UseBorders = false;
            xrLabel401.StylePriority.UseFont = false;
            // 
            // xrLabel402
            // 
            xrLabel402.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            xrLabel402.CanGrow = false;
            xrLabel402.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel402.LocationFloat = new DevExpress.Utils.PointFloat(695.5001F, 234F);
            xrLabel402.Multiline = true;
            xrLabel402.Name = "xrLabel402";
            xrLabel402.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel402.SizeF = new System.Drawing.SizeF(29.5F, 22F);
            xrLabel402.StylePriority.UseBorders = false;
            xrLabel402.StylePriority.UseFont = false;
            // 
            // xrLabel403
            // 
            xrLabel403.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel403.CanGrow = false;
            xrLabel403.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel403.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 234F);
            xrLabel403.Multiline = true;
            xrLabel403.Name = "xrLabel403";
            xrLabel403.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel403.SizeF = new System.Drawing.SizeF(58F, 22F);
            xrLabel403.StylePriority.UseBorders = false;
            xrLabel403.StylePriority.UseFont = false;
            // 
            // xrLabel404
            // 
            xrLabel404.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel404.CanGrow = false;
            xrLabel404.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel404.LocationFloat = new DevExpress.Utils.PointFloat(520.5001F, 234F);
            xrLabel404.Multiline = true;
            xrLabel404.Name = "xrLabel404";
            xrLabel404.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel404.SizeF = new System.Drawing.SizeF(29.5F, 22F);
            xrLabel404.StylePriority.UseBorders = false;
            xrLabel404.StylePriority.UseFont = false;
            // 
            // xrLabel405
            // 
            xrLabel405.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel405.CanGrow = false;
            xrLabel405.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel405.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 234F);
            xrLabel405.Multiline = true;
            xrLabel405.Name = "xrLabel405";
            xrLabel405.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel405.SizeF = new System.Drawing.SizeF(58F, 22F);
            xrLabel405.StylePriority.UseBorders = false;
            xrLabel405.StylePriority.UseFont = false;
            // 
            // xrLabel406
            // 
            xrLabel406.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel406.CanGrow = false;
            xrLabel406.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel406.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 134F);
            xrLabel406.Multiline = true;
            xrLabel406.Name = "xrLabel406";
            xrLabel406.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel406.SizeF = new System.Drawing.SizeF(58F, 20F);
            xrLabel406.StylePriority.UseBorders = false;
            xrLabel406.StylePriority.UseFont = false;
            // 
            // xrLabel407
            // 
            xrLabel407.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            xrLabel407.CanGrow = false;
            xrLabel407.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel407.LocationFloat = new DevExpress.Utils.PointFloat(695.5F, 134F);
            xrLabel407.Multiline = true;
            xrLabel407.Name = "xrLabel407";
            xrLabel407.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel407.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            xrLabel407.StylePriority.UseBorders = false;
            xrLabel407.StylePriority.UseFont = false;
            // 
            // xrLabel408
            // 
            xrLabel408.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            xrLabel408.CanGrow = false;
            xrLabel408.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel408.LocationFloat = new DevExpress.Utils.PointFloat(695.5001F, 154F);
            xrLabel408.Multiline = true;
            xrLabel408.Name = "xrLabel408";
            xrLabel408.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel408.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            xrLabel408.StylePriority.UseBorders = false;
            xrLabel408.StylePriority.UseFont = false;
            // 
            // xrLabel409
            // 
            xrLabel409.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel409.CanGrow = false;
            xrLabel409.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel409.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 154F);
            xrLabel409.Multiline = true;
            xrLabel409.Name = "xrLabel409";
            xrLabel409.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel409.SizeF = new System.Drawing.SizeF(58F, 20F);
            xrLabel409.StylePriority.UseBorders = false;
            xrLabel409.StylePriority.UseFont = false;
            // 
            // xrLabel410
            // 
            xrLabel410.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel410.CanGrow = false;
            xrLabel410.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel410.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 194F);
            xrLabel410.Multiline = true;
            xrLabel410.Name = "xrLabel410";
            xrLabel410.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel410.SizeF = new System.Drawing.SizeF(58F, 20F);
            xrLabel410.StylePriority.UseBorders = false;
            xrLabel410.StylePriority.UseFont = false;
            // 
            // xrLabel411
            // 
            xrLabel411.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            xrLabel411.CanGrow = false;
            xrLabel411.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel411.LocationFloat = new DevExpress.Utils.PointFloat(695.5F, 194F);
            xrLabel411.Multiline = true;
            xrLabel411.Name = "xrLabel411";
            xrLabel411.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel411.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            xrLabel411.StylePriority.UseBorders = false;
            xrLabel411.StylePriority.UseFont = false;
            // 
            // xrLabel412
            // 
            xrLabel412.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            xrLabel412.CanGrow = false;
            xrLabel412.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel412.LocationFloat = new DevExpress.Utils.PointFloat(695.5F, 174F);
            xrLabel412.Multiline = true;
            xrLabel412.Name = "xrLabel412";
            xrLabel412.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel412.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            xrLabel412.StylePriority.UseBorders = false;
            xrLabel412.StylePriority.UseFont = false;
            xrLabel412.Text = "\r\n";
            // 
            // xrLabel413
            // 
            xrLabel413.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel413.CanGrow = false;
            xrLabel413.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel413.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 174F);
            xrLabel413.Multiline = true;
            xrLabel413.Name = "xrLabel413";
            xrLabel413.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel413.SizeF = new System.Drawing.SizeF(58F, 20F);
            xrLabel413.StylePriority.UseBorders = false;
            xrLabel413.StylePriority.UseFont = false;
            // 
            // xrLabel414
            // 
            xrLabel414.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel414.CanGrow = false;
            xrLabel414.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel414.LocationFloat = new DevExpress.Utils.PointFloat(637.5F, 214F);
            xrLabel414.Multiline = true;
            xrLabel414.Name = "xrLabel414";
            xrLabel414.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel414.SizeF = new System.Drawing.SizeF(58F, 20F);
            xrLabel414.StylePriority.UseBorders = false;
            xrLabel414.StylePriority.UseFont = false;
            // 
            // xrLabel415
            // 
            xrLabel415.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Right;
            xrLabel415.CanGrow = false;
            xrLabel415.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel415.LocationFloat = new DevExpress.Utils.PointFloat(695.5F, 214F);
            xrLabel415.Multiline = true;
            xrLabel415.Name = "xrLabel415";
            xrLabel415.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel415.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            xrLabel415.StylePriority.UseBorders = false;
            xrLabel415.StylePriority.UseFont = false;
            // 
            // xrLabel416
            // 
            xrLabel416.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel416.CanGrow = false;
            xrLabel416.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel416.LocationFloat = new DevExpress.Utils.PointFloat(520.5001F, 214F);
            xrLabel416.Multiline = true;
            xrLabel416.Name = "xrLabel416";
            xrLabel416.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel416.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            xrLabel416.StylePriority.UseBorders = false;
            xrLabel416.StylePriority.UseFont = false;
            // 
            // xrLabel417
            // 
            xrLabel417.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel417.CanGrow = false;
            xrLabel417.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel417.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 214F);
            xrLabel417.Multiline = true;
            xrLabel417.Name = "xrLabel417";
            xrLabel417.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel417.SizeF = new System.Drawing.SizeF(58F, 20F);
            xrLabel417.StylePriority.UseBorders = false;
            xrLabel417.StylePriority.UseFont = false;
            // 
            // xrLabel418
            // 
            xrLabel418.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel418.CanGrow = false;
            xrLabel418.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel418.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 174F);
            xrLabel418.Multiline = true;
            xrLabel418.Name = "xrLabel418";
            xrLabel418.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel418.SizeF = new System.Drawing.SizeF(58F, 20F);
            xrLabel418.StylePriority.UseBorders = false;
            xrLabel418.StylePriority.UseFont = false;
            // 
            // xrLabel419
            // 
            xrLabel419.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel419.CanGrow = false;
            xrLabel419.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel419.LocationFloat = new DevExpress.Utils.PointFloat(520.5F, 174F);
            xrLabel419.Multiline = true;
            xrLabel419.Name = "xrLabel419";
            xrLabel419.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel419.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            xrLabel419.StylePriority.UseBorders = false;
            xrLabel419.StylePriority.UseFont = false;
            // 
            // xrLabel420
            // 
            xrLabel420.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel420.CanGrow = false;
            xrLabel420.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel420.LocationFloat = new DevExpress.Utils.PointFloat(520.5F, 194F);
            xrLabel420.Multiline = true;
            xrLabel420.Name = "xrLabel420";
            xrLabel420.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel420.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            xrLabel420.StylePriority.UseBorders = false;
            xrLabel420.StylePriority.UseFont = false;
            // 
            // xrLabel421
            // 
            xrLabel421.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel421.CanGrow = false;
            xrLabel421.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel421.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 194F);
            xrLabel421.Multiline = true;
            xrLabel421.Name = "xrLabel421";
            xrLabel421.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel421.SizeF = new System.Drawing.SizeF(58F, 20F);
            xrLabel421.StylePriority.UseBorders = false;
            xrLabel421.StylePriority.UseFont = false;
            // 
            // xrLabel422
            // 
            xrLabel422.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel422.CanGrow = false;
            xrLabel422.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel422.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 154F);
            xrLabel422.Multiline = true;
            xrLabel422.Name = "xrLabel422";
            xrLabel422.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel422.SizeF = new System.Drawing.SizeF(58F, 20F);
            xrLabel422.StylePriority.UseBorders = false;
            xrLabel422.StylePriority.UseFont = false;
            // 
            // xrLabel423
            // 
            xrLabel423.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel423.CanGrow = false;
            xrLabel423.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel423.LocationFloat = new DevExpress.Utils.PointFloat(520.5F, 154F);
            xrLabel423.Multiline = true;
            xrLabel423.Name = "xrLabel423";
            xrLabel423.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel423.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            xrLabel423.StylePriority.UseBorders = false;
            xrLabel423.StylePriority.UseFont = false;
            // 
            // xrLabel424
            // 
            xrLabel424.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel424.CanGrow = false;
            xrLabel424.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel424.LocationFloat = new DevExpress.Utils.PointFloat(520.5F, 134F);
            xrLabel424.Multiline = true;
            xrLabel424.Name = "xrLabel424";
            xrLabel424.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel424.SizeF = new System.Drawing.SizeF(29.5F, 20F);
            xrLabel424.StylePriority.UseBorders = false;
            xrLabel424.StylePriority.UseFont = false;
            // 
            // xrLabel425
            // 
            xrLabel425.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel425.CanGrow = false;
            xrLabel425.Font = new System.Drawing.Font("Arial Narrow", 6F);
            xrLabel425.LocationFloat = new DevExpress.Utils.PointFloat(462.5F, 134F);
            xrLabel425.Multiline = true;
            xrLabel425.Name = "xrLabel425";
            xrLabel425.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel425.SizeF = new System.Drawing.SizeF(58F, 20F);
            xrLabel425.StylePriority.UseBorders = false;
            xrLabel425.StylePriority.UseFont = false;
            // 
            // xrLabel426
            // 
            xrLabel426.Borders = DevExpress.XtraPrinting.BorderSide.Top | DevExpress.XtraPrinting.BorderSide.Left;
            xrLabel426.CanGrow = false;
            xrLabel426.CanShrink = true;
            xrLabel426.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            xrLabel426.LocationFloat = new DevExpress.Utils.PointFloat(375F, 134F);
            xrLabel426.Multiline = true;
            xrLabel426.Name = "xrLabel426";
            xrLabel426.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            xrLabel426.SizeF = new System.Drawing.SizeF(87.5F, 40F);
        }
    }
}
