namespace lit.Module.Reports.CMR
{
    partial class CMR_1976
    {
        #region Designer generated code

        private void InitializeComponentPart8()
        {
            //
            // xrLabel161
            //
            this.xrLabel161.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            // xrLabel162
            //
            this.xrLabel162.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel162.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel162.LocationFloat = new DevExpress.Utils.PointFloat(2.000008F, 0F);
            this.xrLabel162.Multiline = true;
            this.xrLabel162.Name = "xrLabel162";
            this.xrLabel162.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel162.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel162.StylePriority.UseBorders = false;
            this.xrLabel162.StylePriority.UseFont = false;
            this.xrLabel162.StylePriority.UseTextAlignment = false;
            this.xrLabel162.Text = "10";
            this.xrLabel162.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            // xrPanel56
            //
            this.xrPanel56.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel56.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel163,
            this.xrLabel164});
            this.xrPanel56.LocationFloat = new DevExpress.Utils.PointFloat(202F, 2F);
            this.xrPanel56.Name = "xrPanel56";
            this.xrPanel56.SizeF = new System.Drawing.SizeF(100F, 30F);
            this.xrPanel56.StylePriority.UseBorders = false;
            //
            // xrLabel163
            //
            this.xrLabel163.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel163.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel163.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel163.Multiline = true;
            this.xrLabel163.Name = "xrLabel163";
            this.xrLabel163.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel163.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
            this.xrLabel163.StylePriority.UseBorders = false;
            this.xrLabel163.StylePriority.UseFont = false;
            this.xrLabel163.StylePriority.UseTextAlignment = false;
            this.xrLabel163.Text = "Vrsta ambalaže" + "\r\n" +
    "Nature de " + "\r\n" +
    "l\'emballage";
            this.xrLabel163.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            // xrLabel164
            //
            this.xrLabel164.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel164.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel164.LocationFloat = new DevExpress.Utils.PointFloat(2.288818E-05F, 0F);
            this.xrLabel164.Multiline = true;
            this.xrLabel164.Name = "xrLabel164";
            this.xrLabel164.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel164.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel164.StylePriority.UseBorders = false;
            this.xrLabel164.StylePriority.UseFont = false;
            this.xrLabel164.StylePriority.UseTextAlignment = false;
            this.xrLabel164.Text = "8";
            this.xrLabel164.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            // xrPanel57
            //
            this.xrPanel57.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrPanel57.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel165,
            this.xrLabel166});
            this.xrPanel57.LocationFloat = new DevExpress.Utils.PointFloat(302F, 2F);
            this.xrPanel57.Name = "xrPanel57";
            this.xrPanel57.SizeF = new System.Drawing.SizeF(128F, 30F);
            this.xrPanel57.StylePriority.UseBorders = false;
            //
            // xrLabel165
            //
            this.xrLabel165.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel165.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel165.LocationFloat = new DevExpress.Utils.PointFloat(23F, 0F);
            this.xrLabel165.Multiline = true;
            this.xrLabel165.Name = "xrLabel165";
            this.xrLabel165.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel165.SizeF = new System.Drawing.SizeF(100F, 25F);
            this.xrLabel165.StylePriority.UseBorders = false;
            this.xrLabel165.StylePriority.UseFont = false;
            this.xrLabel165.StylePriority.UseTextAlignment = false;
            this.xrLabel165.Text = "Vrsta robe" + "\r\n" +
    "Designation des merchandises";
            this.xrLabel165.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            // xrLabel166
            //
            this.xrLabel166.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel166.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel166.LocationFloat = new DevExpress.Utils.PointFloat(5.149841E-05F, 0F);
            this.xrLabel166.Multiline = true;
            this.xrLabel166.Name = "xrLabel166";
            this.xrLabel166.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel166.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel166.StylePriority.UseBorders = false;
            this.xrLabel166.StylePriority.UseFont = false;
            this.xrLabel166.StylePriority.UseTextAlignment = false;
            this.xrLabel166.Text = "9";
            this.xrLabel166.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            // xrPanel58
            //
            this.xrPanel58.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
            this.xrPanel58.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel167,
            this.xrLabel168});
            this.xrPanel58.LocationFloat = new DevExpress.Utils.PointFloat(2F, 2F);
            this.xrPanel58.Name = "xrPanel58";
            this.xrPanel58.SizeF = new System.Drawing.SizeF(100F, 30F);
            this.xrPanel58.StylePriority.UseBorders = false;
            //
            // xrLabel167
            //
            this.xrLabel167.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel167.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel167.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel167.Multiline = true;
            this.xrLabel167.Name = "xrLabel167";
            this.xrLabel167.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel167.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
            this.xrLabel167.StylePriority.UseBorders = false;
            this.xrLabel167.StylePriority.UseFont = false;
            this.xrLabel167.StylePriority.UseTextAlignment = false;
            this.xrLabel167.Text = "Oznaka i broj" + "\r\n" +
    "Margues et numeros";
            this.xrLabel167.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            // xrLabel168
            //
            this.xrLabel168.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel168.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel168.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel168.Multiline = true;
            this.xrLabel168.Name = "xrLabel168";
            this.xrLabel168.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel168.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel168.StylePriority.UseBorders = false;
            this.xrLabel168.StylePriority.UseFont = false;
            this.xrLabel168.StylePriority.UseTextAlignment = false;
            this.xrLabel168.Text = "6";
            this.xrLabel168.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            // xrPanel59
            //
            this.xrPanel59.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel59.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel169,
            this.xrLabel170});
            this.xrPanel59.LocationFloat = new DevExpress.Utils.PointFloat(102F, 2F);
            this.xrPanel59.Name = "xrPanel59";
            this.xrPanel59.SizeF = new System.Drawing.SizeF(100F, 30F);
            this.xrPanel59.StylePriority.UseBorders = false;
            //
            // xrLabel169
            //
            this.xrLabel169.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel169.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.xrLabel169.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel169.Multiline = true;
            this.xrLabel169.Name = "xrLabel169";
            this.xrLabel169.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel169.SizeF = new System.Drawing.SizeF(75.07997F, 25F);
            this.xrLabel169.StylePriority.UseBorders = false;
            this.xrLabel169.StylePriority.UseFont = false;
            this.xrLabel169.StylePriority.UseTextAlignment = false;
            this.xrLabel169.Text = "Broj koleta" + "\r\n" +
    "Nombre des colis";
            this.xrLabel169.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            // xrLabel170
            //
            this.xrLabel170.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel170.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel170.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel170.Multiline = true;
            this.xrLabel170.Name = "xrLabel170";
            this.xrLabel170.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel170.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel170.StylePriority.UseBorders = false;
            this.xrLabel170.StylePriority.UseFont = false;
            this.xrLabel170.StylePriority.UseTextAlignment = false;
            this.xrLabel170.Text = "7";
            this.xrLabel170.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            // xrLabel171
            //
            this.xrLabel171.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel171.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'za primatelja\ndu destinaire \'")});
            this.xrLabel171.Font = new System.Drawing.Font("Arial Narrow", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel171.LocationFloat = new DevExpress.Utils.PointFloat(149.92F, 0F);
            this.xrLabel171.Multiline = true;
            this.xrLabel171.Name = "xrLabel171";
            this.xrLabel171.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 2, 100F);
            this.xrLabel171.SizeF = new System.Drawing.SizeF(100F, 34F);
            this.xrLabel171.StylePriority.UseBorders = false;
            this.xrLabel171.StylePriority.UseFont = false;
            this.xrLabel171.StylePriority.UsePadding = false;
            this.xrLabel171.StylePriority.UseTextAlignment = false;
            this.xrLabel171.Text = "PrimjerakExemplaire ";
            this.xrLabel171.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            //
            // xrLabel172
            //
            this.xrLabel172.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel172.Font = new System.Drawing.Font("Arial Narrow", 20F, System.Drawing.FontStyle.Bold);
            this.xrLabel172.LocationFloat = new DevExpress.Utils.PointFloat(27.00001F, 0F);
            this.xrLabel172.Multiline = true;
            this.xrLabel172.Name = "xrLabel172";
            this.xrLabel172.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 2, 100F);
            this.xrLabel172.SizeF = new System.Drawing.SizeF(23F, 34F);
            this.xrLabel172.StylePriority.UseBorders = false;
            this.xrLabel172.StylePriority.UseFont = false;
            this.xrLabel172.StylePriority.UsePadding = false;
            this.xrLabel172.StylePriority.UseTextAlignment = false;
            this.xrLabel172.Text = "2";
            this.xrLabel172.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            //
            // xrLabel173
            //
            this.xrLabel173.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel173.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Primjerak\nExemplaire \'")});
            this.xrLabel173.Font = new System.Drawing.Font("Arial Narrow", 10F);
            this.xrLabel173.LocationFloat = new DevExpress.Utils.PointFloat(71.38375F, 0F);
            this.xrLabel173.Multiline = true;
            this.xrLabel173.Name = "xrLabel173";
            this.xrLabel173.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 2, 100F);
            this.xrLabel173.SizeF = new System.Drawing.SizeF(78.53622F, 34F);
            this.xrLabel173.StylePriority.UseBorders = false;
            this.xrLabel173.StylePriority.UseFont = false;
            this.xrLabel173.StylePriority.UsePadding = false;
            this.xrLabel173.StylePriority.UseTextAlignment = false;
            this.xrLabel173.Text = "PrimjerakExemplaire ";
            this.xrLabel173.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomLeft;
            //
            // xrLabel174
            //
            this.xrLabel174.Angle = 90F;
            this.xrLabel174.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel174.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\' slovo ADR.\ncas echeant, le lettre ADR.\'")});
            this.xrLabel174.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel174.LocationFloat = new DevExpress.Utils.PointFloat(725F, 187.5F);
            this.xrLabel174.Multiline = true;
            this.xrLabel174.Name = "xrLabel174";
            this.xrLabel174.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
            this.xrLabel174.SizeF = new System.Drawing.SizeF(25F, 282F);
            this.xrLabel174.StylePriority.UseBorders = false;
            this.xrLabel174.StylePriority.UseFont = false;
            this.xrLabel174.StylePriority.UsePadding = false;
            this.xrLabel174.StylePriority.UseTextAlignment = false;
            this.xrLabel174.Text = "Sa debelim crtama mora popuniti prijevoznik" + " " +
    "les parties encadrees de lignes grasses do" + "ivent etre remplies par le transporteur";
            this.xrLabel174.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomRight;
            //
            // xrLabel175
            //
            this.xrLabel175.Angle = 90F;
            this.xrLabel175.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel175.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'mora popuniti prijevoznik \nde lignes grasses doivent etre remplies par le transporteur\'")});
            this.xrLabel175.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel175.LocationFloat = new DevExpress.Utils.PointFloat(0F, 66.49997F);
            this.xrLabel175.Multiline = true;
            this.xrLabel175.Name = "xrLabel175";
            this.xrLabel175.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel175.SizeF = new System.Drawing.SizeF(25F, 403F);
            this.xrLabel175.StylePriority.UseBorders = false;
            this.xrLabel175.StylePriority.UseFont = false;
            this.xrLabel175.StylePriority.UseTextAlignment = false;
            this.xrLabel175.Text = "Sa debelim crtama mora popuniti prijevoznik" + " " +
    "les parties encadrees de lignes grasses do" + "ivent etre remplies par le transporteur";
            this.xrLabel175.TextAlignment = DevExpress.XtraPrinting.TextAlignment.BottomCenter;
            //
            // xrPanel62
            //
            this.xrPanel62.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrPanel62.CanGrow = false;
            this.xrPanel62.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel61,
            this.xrLabel178});
            this.xrPanel62.KeepTogether = false;
            this.xrPanel62.LocationFloat = new DevExpress.Utils.PointFloat(375F, 304F);
            this.xrPanel62.Name = "xrPanel62";
            this.xrPanel62.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel62.SizeF = new System.Drawing.SizeF(350F, 133F);
            this.xrPanel62.StylePriority.UseBorders = false;
            this.xrPanel62.StylePriority.UsePadding = false;
            this.xrPanel62.StylePriority.UseTextAlignment = false;
            //
            // xrPanel61
            //
            this.xrPanel61.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel61.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel176,
            this.xrLabel177});
            this.xrPanel61.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 2.500008F);
            this.xrPanel61.Name = "xrPanel61";
            this.xrPanel61.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel61.StylePriority.UseBorders = false;
            //
            // xrLabel176
            //
            this.xrLabel176.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel176.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel176.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel176.Multiline = true;
            this.xrLabel176.Name = "xrLabel176";
            this.xrLabel176.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel176.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel176.StylePriority.UseBorders = false;
            this.xrLabel176.StylePriority.UseFont = false;
            this.xrLabel176.StylePriority.UseTextAlignment = false;
            this.xrLabel176.Text = "Primjedbe i ograničenja prijevoznika" + "\r\n" +
    "Reserves et observations du transporter";
            this.xrLabel176.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            // xrLabel177
            //
            this.xrLabel177.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel177.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel177.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel177.Multiline = true;
            this.xrLabel177.Name = "xrLabel177";
            this.xrLabel177.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel177.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel177.StylePriority.UseBorders = false;
            this.xrLabel177.StylePriority.UseFont = false;
            this.xrLabel177.StylePriority.UseTextAlignment = false;
            this.xrLabel177.Text = "18";
            this.xrLabel177.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            // xrLabel178
            //
            this.xrLabel178.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel178.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[CarriersReservationsAndObservations]")});
            this.xrLabel178.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel178.ForeColor = System.Drawing.Color.Black;
            this.xrLabel178.LocationFloat = new DevExpress.Utils.PointFloat(24.92001F, 27.50003F);
            this.xrLabel178.Multiline = true;
            this.xrLabel178.Name = "xrLabel178";
            this.xrLabel178.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel178.SizeF = new System.Drawing.SizeF(323.0799F, 105.5F);
            this.xrLabel178.StylePriority.UseBorders = false;
            this.xrLabel178.StylePriority.UseFont = false;
            this.xrLabel178.StylePriority.UseForeColor = false;
            this.xrLabel178.Text = "Prijevoznik (S07)";
            //
            // xrPanel64
            //
            this.xrPanel64.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrPanel64.CanGrow = false;
            this.xrPanel64.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel63,
            this.xrLabel181});
            this.xrPanel64.KeepTogether = false;
            this.xrPanel64.LocationFloat = new DevExpress.Utils.PointFloat(25F, 364F);
            this.xrPanel64.Name = "xrPanel64";
            this.xrPanel64.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel64.SizeF = new System.Drawing.SizeF(350F, 73F);
            this.xrPanel64.StylePriority.UseBorders = false;
            this.xrPanel64.StylePriority.UsePadding = false;
            this.xrPanel64.StylePriority.UseTextAlignment = false;
            //
            // xrPanel63
            //
            this.xrPanel63.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel63.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel179,
            this.xrLabel180});
            this.xrPanel63.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel63.Name = "xrPanel63";
            this.xrPanel63.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel63.StylePriority.UseBorders = false;
            //
            // xrLabel179
            //
            this.xrLabel179.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel179.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel179.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel179.Multiline = true;
            this.xrLabel179.Name = "xrLabel179";
            this.xrLabel179.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel179.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel179.StylePriority.UseBorders = false;
            this.xrLabel179.StylePriority.UseFont = false;
            this.xrLabel179.StylePriority.UseTextAlignment = false;
            this.xrLabel179.Text = "Popratne liste" + "\r\n" +
    "Documents annexes";
            this.xrLabel179.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            // xrLabel180
            //
            this.xrLabel180.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel180.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel180.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel180.Multiline = true;
            this.xrLabel180.Name = "xrLabel180";
            this.xrLabel180.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel180.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel180.StylePriority.UseBorders = false;
            this.xrLabel180.StylePriority.UseFont = false;
            this.xrLabel180.StylePriority.UseTextAlignment = false;
            this.xrLabel180.Text = "5";
            this.xrLabel180.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            // xrLabel181
            //
            this.xrLabel181.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel181.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[AnnexedDocuments]")});
            this.xrLabel181.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel181.ForeColor = System.Drawing.Color.Black;
            this.xrLabel181.LocationFloat = new DevExpress.Utils.PointFloat(25F, 27.5F);
            this.xrLabel181.Multiline = true;
            this.xrLabel181.Name = "xrLabel181";
            this.xrLabel181.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel181.SizeF = new System.Drawing.SizeF(325F, 45.5F);
            this.xrLabel181.StylePriority.UseBorders = false;
            this.xrLabel181.StylePriority.UseFont = false;
            this.xrLabel181.StylePriority.UseForeColor = false;
            this.xrLabel181.Text = "Prijevoznik (S07)";
            //
            // xrPanel66
            //
            this.xrPanel66.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrPanel66.CanGrow = false;
            this.xrPanel66.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel65,
            this.xrLabel184});
            this.xrPanel66.KeepTogether = false;
            this.xrPanel66.LocationFloat = new DevExpress.Utils.PointFloat(25F, 304F);
            this.xrPanel66.Name = "xrPanel66";
            this.xrPanel66.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel66.SizeF = new System.Drawing.SizeF(350F, 60F);
            this.xrPanel66.StylePriority.UseBorders = false;
            this.xrPanel66.StylePriority.UsePadding = false;
            this.xrPanel66.StylePriority.UseTextAlignment = false;
            //
            // xrPanel65
            //
            this.xrPanel65.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel65.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel182,
            this.xrLabel183});
            this.xrPanel65.LocationFloat = new DevExpress.Utils.PointFloat(2.000013F, 2.5F);
            this.xrPanel65.Name = "xrPanel65";
            this.xrPanel65.SizeF = new System.Drawing.SizeF(322.92F, 25F);
            this.xrPanel65.StylePriority.UseBorders = false;
            //
            // xrLabel182
            //
            this.xrLabel182.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel182.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel182.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel182.Multiline = true;
            this.xrLabel182.Name = "xrLabel182";
            this.xrLabel182.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel182.SizeF = new System.Drawing.SizeF(300F, 25F);
            this.xrLabel182.StylePriority.UseBorders = false;
            this.xrLabel182.StylePriority.UseFont = false;
            this.xrLabel182.StylePriority.UseTextAlignment = false;
            this.xrLabel182.Text = "Mjesto i datum preuzimanja (mjesto, zemlja)" + "\r\n" +
    "Lieu et date de la prise en charge de la " + "merchandise (lieu, pays)";
            this.xrLabel182.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            // xrLabel183
            //
            this.xrLabel183.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel183.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel183.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel183.Multiline = true;
            this.xrLabel183.Name = "xrLabel183";
            this.xrLabel183.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel183.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel183.StylePriority.UseBorders = false;
            this.xrLabel183.StylePriority.UseFont = false;
            this.xrLabel183.StylePriority.UseTextAlignment = false;
            this.xrLabel183.Text = "4";
            this.xrLabel183.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            // xrLabel184
            //
            this.xrLabel184.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel184.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[PlaceOfTakeover]")});
            this.xrLabel184.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel184.ForeColor = System.Drawing.Color.Black;
            this.xrLabel184.LocationFloat = new DevExpress.Utils.PointFloat(24.92005F, 27.5F);
            this.xrLabel184.Multiline = true;
            this.xrLabel184.Name = "xrLabel184";
            this.xrLabel184.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel184.SizeF = new System.Drawing.SizeF(325.0799F, 32.5F);
            this.xrLabel184.StylePriority.UseBorders = false;
            this.xrLabel184.StylePriority.UseFont = false;
            this.xrLabel184.StylePriority.UseForeColor = false;
            this.xrLabel184.Text = "Prijevoznik (S07)";
            //
            // xrPanel69
            //
            this.xrPanel69.Borders = ((DevExpress.XtraPrinting.BorderSide)(((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top) 
            | DevExpress.XtraPrinting.BorderSide.Right)));
            this.xrPanel69.CanGrow = false;
            this.xrPanel69.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel67,
            this.xrPanel68,
            this.xrLabel189,
            this.xrLabel190});
            this.xrPanel69.KeepTogether = false;
            this.xrPanel69.LocationFloat = new DevExpress.Utils.PointFloat(375F, 144F);
            this.xrPanel69.Name = "xrPanel69";
            this.xrPanel69.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel69.SizeF = new System.Drawing.SizeF(350F, 160F);
            this.xrPanel69.StylePriority.UseBorders = false;
            this.xrPanel69.StylePriority.UsePadding = false;
            this.xrPanel69.StylePriority.UseTextAlignment = false;
            //
            // xrPanel67
            //
            this.xrPanel67.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel67.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel185,
            this.xrLabel186});
            this.xrPanel67.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 100F);
            this.xrPanel67.Name = "xrPanel67";
            this.xrPanel67.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel67.StylePriority.UseBorders = false;
            //
            // xrLabel185
            //
            this.xrLabel185.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel185.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "\'Ostali prijevoznici (ime,adresa,zemlja)\nTransporteurs successifs (nom, adresse, pays)\'")});
            this.xrLabel185.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel185.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel185.Multiline = true;
            this.xrLabel185.Name = "xrLabel185";
            this.xrLabel185.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel185.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel185.StylePriority.UseBorders = false;
            this.xrLabel185.StylePriority.UseFont = false;
            this.xrLabel185.StylePriority.UseTextAlignment = false;
            this.xrLabel185.Text = "Mjesto isporuke (";
            this.xrLabel185.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            // xrLabel186
            //
            this.xrLabel186.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel186.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel186.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel186.Multiline = true;
            this.xrLabel186.Name = "xrLabel186";
            this.xrLabel186.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel186.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel186.StylePriority.UseBorders = false;
            this.xrLabel186.StylePriority.UseFont = false;
            this.xrLabel186.StylePriority.UseTextAlignment = false;
            this.xrLabel186.Text = "17";
            this.xrLabel186.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            // xrPanel68
            //
            this.xrPanel68.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel68.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel187,
            this.xrLabel188});
            this.xrPanel68.LocationFloat = new DevExpress.Utils.PointFloat(2.000061F, 2.500008F);
            this.xrPanel68.Name = "xrPanel68";
            this.xrPanel68.SizeF = new System.Drawing.SizeF(225F, 25F);
            this.xrPanel68.StylePriority.UseBorders = false;
            //
            // xrLabel187
            //
            this.xrLabel187.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel187.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel187.LocationFloat = new DevExpress.Utils.PointFloat(22.92001F, 0F);
            this.xrLabel187.Multiline = true;
            this.xrLabel187.Name = "xrLabel187";
            this.xrLabel187.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel187.SizeF = new System.Drawing.SizeF(198.96F, 25F);
            this.xrLabel187.StylePriority.UseBorders = false;
            this.xrLabel187.StylePriority.UseFont = false;
            this.xrLabel187.StylePriority.UseTextAlignment = false;
            this.xrLabel187.Text = "Prijevoznik (ime, adresa, zemlja)" + "\r\n" +
    "Transporteur (nom, adresse, pays)";
            this.xrLabel187.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            // xrLabel188
            //
            this.xrLabel188.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel188.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel188.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel188.Multiline = true;
            this.xrLabel188.Name = "xrLabel188";
            this.xrLabel188.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel188.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel188.StylePriority.UseBorders = false;
            this.xrLabel188.StylePriority.UseFont = false;
            this.xrLabel188.StylePriority.UseTextAlignment = false;
            this.xrLabel188.Text = "16";
            this.xrLabel188.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            //
            // xrLabel189
            //
            this.xrLabel189.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel189.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[SuccessiveCarriersTxt]")});
            this.xrLabel189.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel189.ForeColor = System.Drawing.Color.Black;
            this.xrLabel189.LocationFloat = new DevExpress.Utils.PointFloat(24.92001F, 127.5F);
            this.xrLabel189.Multiline = true;
            this.xrLabel189.Name = "xrLabel189";
            this.xrLabel189.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel189.SizeF = new System.Drawing.SizeF(323.0799F, 32.49998F);
            this.xrLabel189.StylePriority.UseBorders = false;
            this.xrLabel189.StylePriority.UseFont = false;
            this.xrLabel189.StylePriority.UseForeColor = false;
            this.xrLabel189.Text = "Prijevoznik (S07)";
            //
            // xrLabel190
            //
            this.xrLabel190.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel190.ExpressionBindings.AddRange(new DevExpress.XtraReports.UI.ExpressionBinding[] {
            new DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[Header].[CarrierTxt]")});
            this.xrLabel190.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.xrLabel190.ForeColor = System.Drawing.Color.Black;
            this.xrLabel190.LocationFloat = new DevExpress.Utils.PointFloat(24.9201F, 27.50002F);
            this.xrLabel190.Multiline = true;
            this.xrLabel190.Name = "xrLabel190";
            this.xrLabel190.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel190.SizeF = new System.Drawing.SizeF(322.5798F, 59.99997F);
            this.xrLabel190.StylePriority.UseBorders = false;
            this.xrLabel190.StylePriority.UseFont = false;
            this.xrLabel190.StylePriority.UseForeColor = false;
            this.xrLabel190.Text = "Prijevoznik (S07)";
            //
            // xrPanel71
            //
            this.xrPanel71.Borders = ((DevExpress.XtraPrinting.BorderSide)((DevExpress.XtraPrinting.BorderSide.Left | DevExpress.XtraPrinting.BorderSide.Top)));
            this.xrPanel71.CanGrow = false;
            this.xrPanel71.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPanel70,
            this.xrLabel193});
            this.xrPanel71.KeepTogether = false;
            this.xrPanel71.LocationFloat = new DevExpress.Utils.PointFloat(25F, 244F);
            this.xrPanel71.Name = "xrPanel71";
            this.xrPanel71.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPanel71.SizeF = new System.Drawing.SizeF(350F, 60F);
            this.xrPanel71.StylePriority.UseBorders = false;
            this.xrPanel71.StylePriority.UsePadding = false;
            this.xrPanel71.StylePriority.UseTextAlignment = false;
            //
            // xrPanel70
            //
            this.xrPanel70.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrPanel70.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel191,
            this.xrLabel192});
            this.xrPanel70.LocationFloat = new DevExpress.Utils.PointFloat(2.000006F, 2.499985F);
            this.xrPanel70.Name = "xrPanel70";
            this.xrPanel70.SizeF = new System.Drawing.SizeF(322.92F, 25F);
            this.xrPanel70.StylePriority.UseBorders = false;
            //
            // xrLabel191
            //
            this.xrLabel191.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel191.Font = new System.Drawing.Font("Arial", 6F);
            this.xrLabel191.LocationFloat = new DevExpress.Utils.PointFloat(22.92F, 0F);
            this.xrLabel191.Multiline = true;
            this.xrLabel191.Name = "xrLabel191";
            this.xrLabel191.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel191.SizeF = new System.Drawing.SizeF(300F, 25F);
            this.xrLabel191.StylePriority.UseBorders = false;
            this.xrLabel191.StylePriority.UseFont = false;
            this.xrLabel191.StylePriority.UseTextAlignment = false;
            this.xrLabel191.Text = "Mjesto isporuke (mjesto, zemlja, datum)" + "\r\n" +
    "Lieu prevu pour la livrasion de la merchan" + "dise (lieu, pays, date)";
            this.xrLabel191.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            //
            // xrLabel192
            //
            this.xrLabel192.Borders = DevExpress.XtraPrinting.BorderSide.None;
            this.xrLabel192.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this.xrLabel192.LocationFloat = new DevExpress.Utils.PointFloat(1.525879E-05F, 0F);
            this.xrLabel192.Multiline = true;
            this.xrLabel192.Name = "xrLabel192";
            this.xrLabel192.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel192.SizeF = new System.Drawing.SizeF(22.92F, 25F);
            this.xrLabel192.StylePriority.UseBorders = false;
            this.xrLabel192.StylePriority.UseFont = false;
            this.xrLabel192.StylePriority.UseTextAlignment = false;
            this.xrLabel192.Text = "3";
        }

        #endregion
    }
}
