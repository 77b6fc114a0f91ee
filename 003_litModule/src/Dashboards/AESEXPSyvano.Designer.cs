namespace lit.Module.Dashboards {
    public partial class AESEXPSyvano {
        
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.DashboardCommon.Dimension dimension1 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn1 = new DevExpress.DashboardCommon.GridDimensionColumn();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AESEXPSyvano));
            DevExpress.DashboardCommon.Dimension dimension2 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn2 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension3 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn3 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension4 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn4 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension5 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn5 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension6 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn6 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension7 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn7 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension8 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn8 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension9 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn9 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension10 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn10 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension11 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn11 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension12 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn12 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension13 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn13 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension14 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn14 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension15 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn15 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension16 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn16 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension17 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn17 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension18 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn18 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension19 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn19 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension20 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn20 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension21 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn21 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension22 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn22 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension23 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn23 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension24 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn24 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension25 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn25 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension26 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn26 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension27 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn27 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension28 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn28 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension29 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn29 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension30 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn30 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension31 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn31 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension32 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn32 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension33 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn33 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension34 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn34 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension35 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn35 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension36 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn36 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension37 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn37 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension38 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn38 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension39 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn39 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension40 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn40 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension41 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn41 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension42 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn42 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension43 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn43 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension44 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn44 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension45 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn45 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Dimension dimension46 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn46 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Measure measure1 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.GridMeasureColumn gridMeasureColumn1 = new DevExpress.DashboardCommon.GridMeasureColumn();
            DevExpress.DashboardCommon.Dimension dimension47 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.GridDimensionColumn gridDimensionColumn47 = new DevExpress.DashboardCommon.GridDimensionColumn();
            DevExpress.DashboardCommon.Measure measure2 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.GridMeasureColumn gridMeasureColumn2 = new DevExpress.DashboardCommon.GridMeasureColumn();
            DevExpress.DashboardCommon.Measure measure3 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.GridMeasureColumn gridMeasureColumn3 = new DevExpress.DashboardCommon.GridMeasureColumn();
            DevExpress.DashboardCommon.Measure measure4 = new DevExpress.DashboardCommon.Measure();
            DevExpress.DashboardCommon.GridMeasureColumn gridMeasureColumn4 = new DevExpress.DashboardCommon.GridMeasureColumn();
            DevExpress.DashboardCommon.CalculatedField calculatedField1 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField2 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField3 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField4 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField5 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField6 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField7 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField8 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField9 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField10 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField11 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField12 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField13 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField14 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField15 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField16 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField17 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField18 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField19 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.CalculatedField calculatedField20 = new DevExpress.DashboardCommon.CalculatedField();
            DevExpress.DashboardCommon.Dimension dimension48 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.DateTimePeriod dateTimePeriod1 = new DevExpress.DashboardCommon.DateTimePeriod();
            DevExpress.DashboardCommon.FlowDateTimePeriodLimit flowDateTimePeriodLimit1 = new DevExpress.DashboardCommon.FlowDateTimePeriodLimit();
            DevExpress.DashboardCommon.FlowDateTimePeriodLimit flowDateTimePeriodLimit2 = new DevExpress.DashboardCommon.FlowDateTimePeriodLimit();
            DevExpress.DashboardCommon.DateTimePeriod dateTimePeriod2 = new DevExpress.DashboardCommon.DateTimePeriod();
            DevExpress.DashboardCommon.FlowDateTimePeriodLimit flowDateTimePeriodLimit3 = new DevExpress.DashboardCommon.FlowDateTimePeriodLimit();
            DevExpress.DashboardCommon.FlowDateTimePeriodLimit flowDateTimePeriodLimit4 = new DevExpress.DashboardCommon.FlowDateTimePeriodLimit();
            DevExpress.DashboardCommon.DateTimePeriod dateTimePeriod3 = new DevExpress.DashboardCommon.DateTimePeriod();
            DevExpress.DashboardCommon.FlowDateTimePeriodLimit flowDateTimePeriodLimit5 = new DevExpress.DashboardCommon.FlowDateTimePeriodLimit();
            DevExpress.DashboardCommon.FlowDateTimePeriodLimit flowDateTimePeriodLimit6 = new DevExpress.DashboardCommon.FlowDateTimePeriodLimit();
            DevExpress.DashboardCommon.DateTimePeriod dateTimePeriod4 = new DevExpress.DashboardCommon.DateTimePeriod();
            DevExpress.DashboardCommon.FlowDateTimePeriodLimit flowDateTimePeriodLimit7 = new DevExpress.DashboardCommon.FlowDateTimePeriodLimit();
            DevExpress.DashboardCommon.FlowDateTimePeriodLimit flowDateTimePeriodLimit8 = new DevExpress.DashboardCommon.FlowDateTimePeriodLimit();
            DevExpress.DashboardCommon.DateTimePeriod dateTimePeriod5 = new DevExpress.DashboardCommon.DateTimePeriod();
            DevExpress.DashboardCommon.FlowDateTimePeriodLimit flowDateTimePeriodLimit9 = new DevExpress.DashboardCommon.FlowDateTimePeriodLimit();
            DevExpress.DashboardCommon.FlowDateTimePeriodLimit flowDateTimePeriodLimit10 = new DevExpress.DashboardCommon.FlowDateTimePeriodLimit();
            DevExpress.DashboardCommon.DateTimePeriod dateTimePeriod6 = new DevExpress.DashboardCommon.DateTimePeriod();
            DevExpress.DashboardCommon.FlowDateTimePeriodLimit flowDateTimePeriodLimit11 = new DevExpress.DashboardCommon.FlowDateTimePeriodLimit();
            DevExpress.DashboardCommon.FlowDateTimePeriodLimit flowDateTimePeriodLimit12 = new DevExpress.DashboardCommon.FlowDateTimePeriodLimit();
            DevExpress.DashboardCommon.Dimension dimension49 = new DevExpress.DashboardCommon.Dimension();
            DevExpress.DashboardCommon.DashboardLayoutGroup dashboardLayoutGroup1 = new DevExpress.DashboardCommon.DashboardLayoutGroup();
            DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem1 = new DevExpress.DashboardCommon.DashboardLayoutItem();
            DevExpress.DashboardCommon.DashboardLayoutGroup dashboardLayoutGroup2 = new DevExpress.DashboardCommon.DashboardLayoutGroup();
            DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem2 = new DevExpress.DashboardCommon.DashboardLayoutItem();
            DevExpress.DashboardCommon.DashboardLayoutItem dashboardLayoutItem3 = new DevExpress.DashboardCommon.DashboardLayoutItem();
            this.gridDashboardItem1 = new DevExpress.DashboardCommon.GridDashboardItem();
            this.dashboardObjectDataSource2 = new DevExpress.DashboardCommon.DashboardObjectDataSource();
            this.dateFilterDashboardItem1 = new DevExpress.DashboardCommon.DateFilterDashboardItem();
            this.listBoxDashboardItem1 = new DevExpress.DashboardCommon.ListBoxDashboardItem();
            this.unitOfWork1 = new DevExpress.Xpo.UnitOfWork(this.components);
            this.unitOfWork2 = new DevExpress.Xpo.UnitOfWork(this.components);
            this.xpCollection1 = new DevExpress.Xpo.XPCollection(this.components);
            this.xpCollection2 = new DevExpress.Xpo.XPCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gridDashboardItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(measure4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardObjectDataSource2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFilterDashboardItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxDashboardItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(dimension49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitOfWork1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitOfWork2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // dimension1
            // 
            dimension1.DataMember = "reporting_type";
            resources.ApplyResources(dimension1, "dimension1");
            // 
            // gridDimensionColumn1
            // 
            resources.ApplyResources(gridDimensionColumn1, "gridDimensionColumn1");
            gridDimensionColumn1.Weight = 147.58842443729912;
            gridDimensionColumn1.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn1.AddDataItem("Dimension", dimension1);
            // 
            // dimension2
            // 
            dimension2.DataMember = "data_source";
            resources.ApplyResources(dimension2, "dimension2");
            // 
            // gridDimensionColumn2
            // 
            resources.ApplyResources(gridDimensionColumn2, "gridDimensionColumn2");
            gridDimensionColumn2.Weight = 40.99678456591643;
            gridDimensionColumn2.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn2.AddDataItem("Dimension", dimension2);
            // 
            // dimension3
            // 
            dimension3.DataMember = "GoodsShipment.Header.LRN";
            resources.ApplyResources(dimension3, "dimension3");
            // 
            // gridDimensionColumn3
            // 
            resources.ApplyResources(gridDimensionColumn3, "gridDimensionColumn3");
            gridDimensionColumn3.Weight = 73.79421221864956;
            gridDimensionColumn3.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn3.AddDataItem("Dimension", dimension3);
            // 
            // dimension4
            // 
            dimension4.DataMember = "GoodsShipment.Header.MRN";
            resources.ApplyResources(dimension4, "dimension4");
            // 
            // gridDimensionColumn4
            // 
            resources.ApplyResources(gridDimensionColumn4, "gridDimensionColumn4");
            gridDimensionColumn4.Weight = 73.79421221864956;
            gridDimensionColumn4.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn4.AddDataItem("Dimension", dimension4);
            // 
            // dimension5
            // 
            dimension5.DataMember = "GoodsShipment.Header.IssueDate";
            dimension5.DateTimeFormat.DateFormat = DevExpress.DashboardCommon.DateFormat.Short;
            dimension5.DateTimeGroupInterval = DevExpress.DashboardCommon.DateTimeGroupInterval.DayMonthYear;
            resources.ApplyResources(dimension5, "dimension5");
            // 
            // gridDimensionColumn5
            // 
            resources.ApplyResources(gridDimensionColumn5, "gridDimensionColumn5");
            gridDimensionColumn5.Weight = 73.79421221864956;
            gridDimensionColumn5.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn5.AddDataItem("Dimension", dimension5);
            // 
            // dimension6
            // 
            dimension6.DataMember = "acceptance_date";
            resources.ApplyResources(dimension6, "dimension6");
            // 
            // gridDimensionColumn6
            // 
            resources.ApplyResources(gridDimensionColumn6, "gridDimensionColumn6");
            gridDimensionColumn6.Weight = 73.79421221864956;
            gridDimensionColumn6.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn6.AddDataItem("Dimension", dimension6);
            // 
            // dimension7
            // 
            dimension7.DataMember = "exporter_are";
            resources.ApplyResources(dimension7, "dimension7");
            // 
            // gridDimensionColumn7
            // 
            resources.ApplyResources(gridDimensionColumn7, "gridDimensionColumn7");
            gridDimensionColumn7.Weight = 73.79421221864956;
            gridDimensionColumn7.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn7.AddDataItem("Dimension", dimension7);
            // 
            // dimension8
            // 
            dimension8.DataMember = "exporter_orgid";
            resources.ApplyResources(dimension8, "dimension8");
            // 
            // gridDimensionColumn8
            // 
            resources.ApplyResources(gridDimensionColumn8, "gridDimensionColumn8");
            gridDimensionColumn8.Weight = 73.79421221864956;
            gridDimensionColumn8.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn8.AddDataItem("Dimension", dimension8);
            // 
            // dimension9
            // 
            dimension9.DataMember = "GoodsShipment.Header.Exporter.Name";
            resources.ApplyResources(dimension9, "dimension9");
            // 
            // gridDimensionColumn9
            // 
            resources.ApplyResources(gridDimensionColumn9, "gridDimensionColumn9");
            gridDimensionColumn9.Weight = 73.79421221864956;
            gridDimensionColumn9.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn9.AddDataItem("Dimension", dimension9);
            // 
            // dimension10
            // 
            dimension10.DataMember = "exporter_street";
            resources.ApplyResources(dimension10, "dimension10");
            // 
            // gridDimensionColumn10
            // 
            resources.ApplyResources(gridDimensionColumn10, "gridDimensionColumn10");
            gridDimensionColumn10.Weight = 73.79421221864956;
            gridDimensionColumn10.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn10.AddDataItem("Dimension", dimension10);
            // 
            // dimension11
            // 
            dimension11.DataMember = "GoodsShipment.Header.Exporter.CityName";
            resources.ApplyResources(dimension11, "dimension11");
            dimension11.SortOrder = DevExpress.DashboardCommon.DimensionSortOrder.Descending;
            // 
            // gridDimensionColumn11
            // 
            resources.ApplyResources(gridDimensionColumn11, "gridDimensionColumn11");
            gridDimensionColumn11.Weight = 73.79421221864956;
            gridDimensionColumn11.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn11.AddDataItem("Dimension", dimension11);
            // 
            // dimension12
            // 
            dimension12.DataMember = "GoodsShipment.Header.Exporter.PostalZone";
            resources.ApplyResources(dimension12, "dimension12");
            // 
            // gridDimensionColumn12
            // 
            resources.ApplyResources(gridDimensionColumn12, "gridDimensionColumn12");
            gridDimensionColumn12.Weight = 73.79421221864956;
            gridDimensionColumn12.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn12.AddDataItem("Dimension", dimension12);
            // 
            // dimension13
            // 
            dimension13.DataMember = "GoodsShipment.Header.Exporter.Country.a2Code";
            resources.ApplyResources(dimension13, "dimension13");
            // 
            // gridDimensionColumn13
            // 
            resources.ApplyResources(gridDimensionColumn13, "gridDimensionColumn13");
            gridDimensionColumn13.Weight = 73.79421221864956;
            gridDimensionColumn13.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn13.AddDataItem("Dimension", dimension13);
            // 
            // dimension14
            // 
            dimension14.DataMember = "GoodsShipment.Header.Exporter.EORI";
            resources.ApplyResources(dimension14, "dimension14");
            // 
            // gridDimensionColumn14
            // 
            resources.ApplyResources(gridDimensionColumn14, "gridDimensionColumn14");
            gridDimensionColumn14.Weight = 73.79421221864956;
            gridDimensionColumn14.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn14.AddDataItem("Dimension", dimension14);
            // 
            // dimension15
            // 
            dimension15.DataMember = "GoodsShipment.Header.Declarant.Name";
            resources.ApplyResources(dimension15, "dimension15");
            // 
            // gridDimensionColumn15
            // 
            resources.ApplyResources(gridDimensionColumn15, "gridDimensionColumn15");
            gridDimensionColumn15.Weight = 73.79421221864956;
            gridDimensionColumn15.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn15.AddDataItem("Dimension", dimension15);
            // 
            // dimension16
            // 
            dimension16.DataMember = "declarant_street";
            resources.ApplyResources(dimension16, "dimension16");
            // 
            // gridDimensionColumn16
            // 
            resources.ApplyResources(gridDimensionColumn16, "gridDimensionColumn16");
            gridDimensionColumn16.Weight = 73.79421221864956;
            gridDimensionColumn16.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn16.AddDataItem("Dimension", dimension16);
            // 
            // dimension17
            // 
            dimension17.DataMember = "GoodsShipment.Header.Declarant.CityName";
            resources.ApplyResources(dimension17, "dimension17");
            // 
            // gridDimensionColumn17
            // 
            resources.ApplyResources(gridDimensionColumn17, "gridDimensionColumn17");
            gridDimensionColumn17.Weight = 73.79421221864956;
            gridDimensionColumn17.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn17.AddDataItem("Dimension", dimension17);
            // 
            // dimension18
            // 
            dimension18.DataMember = "GoodsShipment.Header.Declarant.PostalZone";
            resources.ApplyResources(dimension18, "dimension18");
            // 
            // gridDimensionColumn18
            // 
            resources.ApplyResources(gridDimensionColumn18, "gridDimensionColumn18");
            gridDimensionColumn18.Weight = 73.79421221864956;
            gridDimensionColumn18.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn18.AddDataItem("Dimension", dimension18);
            // 
            // dimension19
            // 
            dimension19.DataMember = "GoodsShipment.Header.Declarant.Country.a2Code";
            resources.ApplyResources(dimension19, "dimension19");
            // 
            // gridDimensionColumn19
            // 
            resources.ApplyResources(gridDimensionColumn19, "gridDimensionColumn19");
            gridDimensionColumn19.Weight = 73.79421221864956;
            gridDimensionColumn19.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn19.AddDataItem("Dimension", dimension19);
            // 
            // dimension20
            // 
            dimension20.DataMember = "GoodsShipment.Header.Declarant.EORI";
            resources.ApplyResources(dimension20, "dimension20");
            // 
            // gridDimensionColumn20
            // 
            resources.ApplyResources(gridDimensionColumn20, "gridDimensionColumn20");
            gridDimensionColumn20.Weight = 73.79421221864956;
            gridDimensionColumn20.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn20.AddDataItem("Dimension", dimension20);
            // 
            // dimension21
            // 
            dimension21.DataMember = "declarant_duns";
            resources.ApplyResources(dimension21, "dimension21");
            // 
            // gridDimensionColumn21
            // 
            resources.ApplyResources(gridDimensionColumn21, "gridDimensionColumn21");
            gridDimensionColumn21.Weight = 73.79421221864956;
            gridDimensionColumn21.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn21.AddDataItem("Dimension", dimension21);
            // 
            // dimension22
            // 
            dimension22.DataMember = "consignee_are";
            resources.ApplyResources(dimension22, "dimension22");
            // 
            // gridDimensionColumn22
            // 
            resources.ApplyResources(gridDimensionColumn22, "gridDimensionColumn22");
            gridDimensionColumn22.Weight = 73.79421221864956;
            gridDimensionColumn22.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn22.AddDataItem("Dimension", dimension22);
            // 
            // dimension23
            // 
            dimension23.DataMember = "consignee_origid";
            resources.ApplyResources(dimension23, "dimension23");
            // 
            // gridDimensionColumn23
            // 
            resources.ApplyResources(gridDimensionColumn23, "gridDimensionColumn23");
            gridDimensionColumn23.Weight = 73.79421221864956;
            gridDimensionColumn23.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn23.AddDataItem("Dimension", dimension23);
            // 
            // dimension24
            // 
            dimension24.DataMember = "GoodsShipment.Consignee.Name";
            resources.ApplyResources(dimension24, "dimension24");
            dimension24.SortOrder = DevExpress.DashboardCommon.DimensionSortOrder.Descending;
            // 
            // gridDimensionColumn24
            // 
            resources.ApplyResources(gridDimensionColumn24, "gridDimensionColumn24");
            gridDimensionColumn24.Weight = 73.79421221864956;
            gridDimensionColumn24.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn24.AddDataItem("Dimension", dimension24);
            // 
            // dimension25
            // 
            dimension25.DataMember = "consignee_street";
            resources.ApplyResources(dimension25, "dimension25");
            // 
            // gridDimensionColumn25
            // 
            resources.ApplyResources(gridDimensionColumn25, "gridDimensionColumn25");
            gridDimensionColumn25.Weight = 73.79421221864956;
            gridDimensionColumn25.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn25.AddDataItem("Dimension", dimension25);
            // 
            // dimension26
            // 
            dimension26.DataMember = "GoodsShipment.Consignee.CityName";
            resources.ApplyResources(dimension26, "dimension26");
            dimension26.SortOrder = DevExpress.DashboardCommon.DimensionSortOrder.Descending;
            // 
            // gridDimensionColumn26
            // 
            resources.ApplyResources(gridDimensionColumn26, "gridDimensionColumn26");
            gridDimensionColumn26.Weight = 73.79421221864956;
            gridDimensionColumn26.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn26.AddDataItem("Dimension", dimension26);
            // 
            // dimension27
            // 
            dimension27.DataMember = "GoodsShipment.Consignee.PostalZone";
            resources.ApplyResources(dimension27, "dimension27");
            // 
            // gridDimensionColumn27
            // 
            resources.ApplyResources(gridDimensionColumn27, "gridDimensionColumn27");
            gridDimensionColumn27.Weight = 73.79421221864956;
            gridDimensionColumn27.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn27.AddDataItem("Dimension", dimension27);
            // 
            // dimension28
            // 
            dimension28.DataMember = "GoodsShipment.Consignee.Country.a2Code";
            resources.ApplyResources(dimension28, "dimension28");
            // 
            // gridDimensionColumn28
            // 
            resources.ApplyResources(gridDimensionColumn28, "gridDimensionColumn28");
            gridDimensionColumn28.Weight = 73.79421221864956;
            gridDimensionColumn28.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn28.AddDataItem("Dimension", dimension28);
            // 
            // dimension29
            // 
            dimension29.DataMember = "GoodsShipment.Consignee.Name";
            resources.ApplyResources(dimension29, "dimension29");
            // 
            // gridDimensionColumn29
            // 
            resources.ApplyResources(gridDimensionColumn29, "gridDimensionColumn29");
            gridDimensionColumn29.Weight = 73.79421221864956;
            gridDimensionColumn29.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn29.AddDataItem("Dimension", dimension29);
            // 
            // dimension30
            // 
            dimension30.DataMember = "enduser_street";
            resources.ApplyResources(dimension30, "dimension30");
            // 
            // gridDimensionColumn30
            // 
            resources.ApplyResources(gridDimensionColumn30, "gridDimensionColumn30");
            gridDimensionColumn30.Weight = 73.79421221864956;
            gridDimensionColumn30.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn30.AddDataItem("Dimension", dimension30);
            // 
            // dimension31
            // 
            dimension31.DataMember = "GoodsShipment.Consignee.CityName";
            resources.ApplyResources(dimension31, "dimension31");
            // 
            // gridDimensionColumn31
            // 
            resources.ApplyResources(gridDimensionColumn31, "gridDimensionColumn31");
            gridDimensionColumn31.Weight = 73.79421221864956;
            gridDimensionColumn31.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn31.AddDataItem("Dimension", dimension31);
            // 
            // dimension32
            // 
            dimension32.DataMember = "GoodsShipment.Consignee.PostalZone";
            resources.ApplyResources(dimension32, "dimension32");
            // 
            // gridDimensionColumn32
            // 
            resources.ApplyResources(gridDimensionColumn32, "gridDimensionColumn32");
            gridDimensionColumn32.Weight = 73.79421221864956;
            gridDimensionColumn32.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn32.AddDataItem("Dimension", dimension32);
            // 
            // dimension33
            // 
            dimension33.DataMember = "GoodsShipment.Consignee.Country.a2Code";
            resources.ApplyResources(dimension33, "dimension33");
            dimension33.SortOrder = DevExpress.DashboardCommon.DimensionSortOrder.Descending;
            // 
            // gridDimensionColumn33
            // 
            resources.ApplyResources(gridDimensionColumn33, "gridDimensionColumn33");
            gridDimensionColumn33.Weight = 73.79421221864956;
            gridDimensionColumn33.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn33.AddDataItem("Dimension", dimension33);
            // 
            // dimension34
            // 
            dimension34.DataMember = "GoodsShipment.CountryOfExport.a2Code";
            resources.ApplyResources(dimension34, "dimension34");
            dimension34.SortOrder = DevExpress.DashboardCommon.DimensionSortOrder.Descending;
            // 
            // gridDimensionColumn34
            // 
            resources.ApplyResources(gridDimensionColumn34, "gridDimensionColumn34");
            gridDimensionColumn34.Weight = 73.79421221864956;
            gridDimensionColumn34.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn34.AddDataItem("Dimension", dimension34);
            // 
            // dimension35
            // 
            dimension35.DataMember = "GoodsShipment.CountryOfDestination.a2Code";
            resources.ApplyResources(dimension35, "dimension35");
            dimension35.SortOrder = DevExpress.DashboardCommon.DimensionSortOrder.Descending;
            // 
            // gridDimensionColumn35
            // 
            resources.ApplyResources(gridDimensionColumn35, "gridDimensionColumn35");
            gridDimensionColumn35.Weight = 73.79421221864956;
            gridDimensionColumn35.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn35.AddDataItem("Dimension", dimension35);
            // 
            // dimension36
            // 
            dimension36.DataMember = "departure_port";
            resources.ApplyResources(dimension36, "dimension36");
            // 
            // gridDimensionColumn36
            // 
            resources.ApplyResources(gridDimensionColumn36, "gridDimensionColumn36");
            gridDimensionColumn36.Weight = 73.79421221864956;
            gridDimensionColumn36.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn36.AddDataItem("Dimension", dimension36);
            // 
            // dimension37
            // 
            dimension37.DataMember = "loading_port";
            resources.ApplyResources(dimension37, "dimension37");
            // 
            // gridDimensionColumn37
            // 
            resources.ApplyResources(gridDimensionColumn37, "gridDimensionColumn37");
            gridDimensionColumn37.Weight = 73.79421221864956;
            gridDimensionColumn37.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn37.AddDataItem("Dimension", dimension37);
            // 
            // dimension38
            // 
            dimension38.DataMember = "GoodsShipment.Header.CustomsOfficeOfExport.ReferenceNumber";
            resources.ApplyResources(dimension38, "dimension38");
            // 
            // gridDimensionColumn38
            // 
            resources.ApplyResources(gridDimensionColumn38, "gridDimensionColumn38");
            gridDimensionColumn38.Weight = 73.79421221864956;
            gridDimensionColumn38.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn38.AddDataItem("Dimension", dimension38);
            // 
            // dimension39
            // 
            dimension39.DataMember = "GoodsShipment.DeliveryTermsCode.Code";
            resources.ApplyResources(dimension39, "dimension39");
            // 
            // gridDimensionColumn39
            // 
            resources.ApplyResources(gridDimensionColumn39, "gridDimensionColumn39");
            gridDimensionColumn39.Weight = 73.79421221864956;
            gridDimensionColumn39.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn39.AddDataItem("Dimension", dimension39);
            // 
            // dimension40
            // 
            dimension40.DataMember = "GoodsShipment.DeliveryTermsLocation";
            resources.ApplyResources(dimension40, "dimension40");
            // 
            // gridDimensionColumn40
            // 
            resources.ApplyResources(gridDimensionColumn40, "gridDimensionColumn40");
            gridDimensionColumn40.Weight = 73.79421221864956;
            gridDimensionColumn40.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn40.AddDataItem("Dimension", dimension40);
            // 
            // measure1
            // 
            measure1.DataMember = "DeclarationGoodsItemNumber";
            resources.ApplyResources(measure1, "measure1");
            // 
            // gridMeasureColumn1
            // 
            resources.ApplyResources(gridMeasureColumn1, "gridMeasureColumn1");
            gridMeasureColumn1.Weight = 73.79421221864956;
            gridMeasureColumn1.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridMeasureColumn1.AddDataItem("Measure", measure1);
            // 
            // dimension41
            // 
            dimension41.DataMember = "item_material_number";
            resources.ApplyResources(dimension41, "dimension41");
            // 
            // gridDimensionColumn41
            // 
            resources.ApplyResources(gridDimensionColumn41, "gridDimensionColumn41");
            gridDimensionColumn41.Weight = 73.79421221864956;
            gridDimensionColumn41.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn41.AddDataItem("Dimension", dimension41);
            // 
            // dimension42
            // 
            dimension42.DataMember = "item_material_description";
            resources.ApplyResources(dimension42, "dimension42");
            // 
            // gridDimensionColumn42
            // 
            resources.ApplyResources(gridDimensionColumn42, "gridDimensionColumn42");
            gridDimensionColumn42.Weight = 73.79421221864956;
            gridDimensionColumn42.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn42.AddDataItem("Dimension", dimension42);
            // 
            // dimension43
            // 
            dimension43.DataMember = "item_tariff_number";
            resources.ApplyResources(dimension43, "dimension43");
            // 
            // gridDimensionColumn43
            // 
            resources.ApplyResources(gridDimensionColumn43, "gridDimensionColumn43");
            gridDimensionColumn43.Weight = 73.79421221864956;
            gridDimensionColumn43.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn43.AddDataItem("Dimension", dimension43);
            // 
            // dimension44
            // 
            dimension44.DataMember = "CountryOfOrigin.a2Code";
            resources.ApplyResources(dimension44, "dimension44");
            // 
            // gridDimensionColumn44
            // 
            resources.ApplyResources(gridDimensionColumn44, "gridDimensionColumn44");
            gridDimensionColumn44.Weight = 73.79421221864956;
            gridDimensionColumn44.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn44.AddDataItem("Dimension", dimension44);
            // 
            // dimension45
            // 
            dimension45.DataMember = "item_customs_procedure_code";
            resources.ApplyResources(dimension45, "dimension45");
            dimension45.SortOrder = DevExpress.DashboardCommon.DimensionSortOrder.Descending;
            // 
            // gridDimensionColumn45
            // 
            resources.ApplyResources(gridDimensionColumn45, "gridDimensionColumn45");
            gridDimensionColumn45.Weight = 73.79421221864956;
            gridDimensionColumn45.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn45.AddDataItem("Dimension", dimension45);
            // 
            // dimension46
            // 
            dimension46.DataMember = "NatureOfTransaction.Code";
            resources.ApplyResources(dimension46, "dimension46");
            dimension46.SortOrder = DevExpress.DashboardCommon.DimensionSortOrder.Descending;
            // 
            // gridDimensionColumn46
            // 
            resources.ApplyResources(gridDimensionColumn46, "gridDimensionColumn46");
            gridDimensionColumn46.Weight = 73.79421221864956;
            gridDimensionColumn46.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn46.AddDataItem("Dimension", dimension46);
            // 
            // measure2
            // 
            measure2.DataMember = "StatisticalValue";
            resources.ApplyResources(measure2, "measure2");
            // 
            // gridMeasureColumn2
            // 
            resources.ApplyResources(gridMeasureColumn2, "gridMeasureColumn2");
            gridMeasureColumn2.Weight = 73.79421221864956;
            gridMeasureColumn2.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridMeasureColumn2.AddDataItem("Measure", measure2);
            // 
            // measure3
            // 
            measure3.DataMember = "item_customs_duty_amount";
            resources.ApplyResources(measure3, "measure3");
            // 
            // gridMeasureColumn3
            // 
            resources.ApplyResources(gridMeasureColumn3, "gridMeasureColumn3");
            gridMeasureColumn3.Weight = 73.79421221864956;
            gridMeasureColumn3.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridMeasureColumn3.AddDataItem("Measure", measure3);
            // 
            // measure4
            // 
            measure4.DataMember = "item_vat_amount";
            resources.ApplyResources(measure4, "measure4");
            // 
            // gridMeasureColumn4
            // 
            resources.ApplyResources(gridMeasureColumn4, "gridMeasureColumn4");
            gridMeasureColumn4.Weight = 73.79421221864956;
            gridMeasureColumn4.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridMeasureColumn4.AddDataItem("Measure", measure4);
            // 
            // dimension47
            // 
            dimension47.DataMember = "GoodsShipment.Header.InvoiceCurrency.a3Code";
            resources.ApplyResources(dimension47, "dimension47");
            dimension47.SortOrder = DevExpress.DashboardCommon.DimensionSortOrder.Descending;
            // 
            // gridDimensionColumn47
            // 
            resources.ApplyResources(gridDimensionColumn47, "gridDimensionColumn47");
            gridDimensionColumn47.Weight = 94.29260450160778;
            gridDimensionColumn47.WidthType = DevExpress.DashboardCommon.GridColumnFixedWidthType.Weight;
            gridDimensionColumn47.AddDataItem("Dimension", dimension47);
            // 
            // gridDashboardItem1
            // 
            this.gridDashboardItem1.Columns.AddRange(new DevExpress.DashboardCommon.GridColumnBase[] {
            gridDimensionColumn1,
            gridDimensionColumn2,
            gridDimensionColumn3,
            gridDimensionColumn4,
            gridDimensionColumn5,
            gridDimensionColumn6,
            gridDimensionColumn7,
            gridDimensionColumn8,
            gridDimensionColumn9,
            gridDimensionColumn10,
            gridDimensionColumn11,
            gridDimensionColumn12,
            gridDimensionColumn13,
            gridDimensionColumn14,
            gridDimensionColumn15,
            gridDimensionColumn16,
            gridDimensionColumn17,
            gridDimensionColumn18,
            gridDimensionColumn19,
            gridDimensionColumn20,
            gridDimensionColumn21,
            gridDimensionColumn22,
            gridDimensionColumn23,
            gridDimensionColumn24,
            gridDimensionColumn25,
            gridDimensionColumn26,
            gridDimensionColumn27,
            gridDimensionColumn28,
            gridDimensionColumn29,
            gridDimensionColumn30,
            gridDimensionColumn31,
            gridDimensionColumn32,
            gridDimensionColumn33,
            gridDimensionColumn34,
            gridDimensionColumn35,
            gridDimensionColumn36,
            gridDimensionColumn37,
            gridDimensionColumn38,
            gridDimensionColumn39,
            gridDimensionColumn40,
            gridMeasureColumn1,
            gridDimensionColumn41,
            gridDimensionColumn42,
            gridDimensionColumn43,
            gridDimensionColumn44,
            gridDimensionColumn45,
            gridDimensionColumn46,
            gridMeasureColumn2,
            gridMeasureColumn3,
            gridMeasureColumn4,
            gridDimensionColumn47});
            this.gridDashboardItem1.ComponentName = "gridDashboardItem1";
            this.gridDashboardItem1.DataItemRepository.Clear();
            this.gridDashboardItem1.DataItemRepository.Add(dimension1, "DataItem0");
            this.gridDashboardItem1.DataItemRepository.Add(dimension2, "DataItem1");
            this.gridDashboardItem1.DataItemRepository.Add(dimension3, "DataItem2");
            this.gridDashboardItem1.DataItemRepository.Add(dimension4, "DataItem3");
            this.gridDashboardItem1.DataItemRepository.Add(dimension5, "DataItem4");
            this.gridDashboardItem1.DataItemRepository.Add(dimension6, "DataItem5");
            this.gridDashboardItem1.DataItemRepository.Add(dimension7, "DataItem6");
            this.gridDashboardItem1.DataItemRepository.Add(dimension8, "DataItem7");
            this.gridDashboardItem1.DataItemRepository.Add(dimension9, "DataItem8");
            this.gridDashboardItem1.DataItemRepository.Add(dimension15, "DataItem9");
            this.gridDashboardItem1.DataItemRepository.Add(dimension11, "DataItem10");
            this.gridDashboardItem1.DataItemRepository.Add(dimension12, "DataItem11");
            this.gridDashboardItem1.DataItemRepository.Add(dimension13, "DataItem12");
            this.gridDashboardItem1.DataItemRepository.Add(dimension14, "DataItem13");
            this.gridDashboardItem1.DataItemRepository.Add(dimension10, "DataItem14");
            this.gridDashboardItem1.DataItemRepository.Add(dimension16, "DataItem15");
            this.gridDashboardItem1.DataItemRepository.Add(dimension17, "DataItem16");
            this.gridDashboardItem1.DataItemRepository.Add(dimension18, "DataItem17");
            this.gridDashboardItem1.DataItemRepository.Add(dimension19, "DataItem18");
            this.gridDashboardItem1.DataItemRepository.Add(dimension20, "DataItem19");
            this.gridDashboardItem1.DataItemRepository.Add(dimension21, "DataItem20");
            this.gridDashboardItem1.DataItemRepository.Add(dimension22, "DataItem21");
            this.gridDashboardItem1.DataItemRepository.Add(dimension23, "DataItem22");
            this.gridDashboardItem1.DataItemRepository.Add(dimension24, "DataItem23");
            this.gridDashboardItem1.DataItemRepository.Add(dimension25, "DataItem24");
            this.gridDashboardItem1.DataItemRepository.Add(dimension26, "DataItem25");
            this.gridDashboardItem1.DataItemRepository.Add(dimension27, "DataItem26");
            this.gridDashboardItem1.DataItemRepository.Add(dimension28, "DataItem27");
            this.gridDashboardItem1.DataItemRepository.Add(dimension29, "DataItem28");
            this.gridDashboardItem1.DataItemRepository.Add(dimension30, "DataItem29");
            this.gridDashboardItem1.DataItemRepository.Add(dimension31, "DataItem30");
            this.gridDashboardItem1.DataItemRepository.Add(dimension32, "DataItem31");
            this.gridDashboardItem1.DataItemRepository.Add(dimension33, "DataItem32");
            this.gridDashboardItem1.DataItemRepository.Add(dimension34, "DataItem33");
            this.gridDashboardItem1.DataItemRepository.Add(dimension35, "DataItem34");
            this.gridDashboardItem1.DataItemRepository.Add(dimension36, "DataItem35");
            this.gridDashboardItem1.DataItemRepository.Add(dimension38, "DataItem36");
            this.gridDashboardItem1.DataItemRepository.Add(dimension37, "DataItem37");
            this.gridDashboardItem1.DataItemRepository.Add(dimension39, "DataItem38");
            this.gridDashboardItem1.DataItemRepository.Add(dimension40, "DataItem39");
            this.gridDashboardItem1.DataItemRepository.Add(measure1, "DataItem40");
            this.gridDashboardItem1.DataItemRepository.Add(dimension41, "DataItem41");
            this.gridDashboardItem1.DataItemRepository.Add(dimension42, "DataItem42");
            this.gridDashboardItem1.DataItemRepository.Add(dimension43, "DataItem43");
            this.gridDashboardItem1.DataItemRepository.Add(dimension44, "DataItem44");
            this.gridDashboardItem1.DataItemRepository.Add(dimension45, "DataItem45");
            this.gridDashboardItem1.DataItemRepository.Add(dimension46, "DataItem46");
            this.gridDashboardItem1.DataItemRepository.Add(measure2, "DataItem47");
            this.gridDashboardItem1.DataItemRepository.Add(measure3, "DataItem48");
            this.gridDashboardItem1.DataItemRepository.Add(measure4, "DataItem49");
            this.gridDashboardItem1.DataItemRepository.Add(dimension47, "DataItem50");
            this.gridDashboardItem1.DataSource = this.dashboardObjectDataSource2;
            this.gridDashboardItem1.GridOptions.ColumnWidthMode = DevExpress.DashboardCommon.GridColumnWidthMode.Manual;
            this.gridDashboardItem1.InteractivityOptions.IgnoreMasterFilters = false;
            resources.ApplyResources(this.gridDashboardItem1, "gridDashboardItem1");
            this.gridDashboardItem1.ShowCaption = true;
            // 
            // dashboardObjectDataSource2
            // 
            calculatedField1.Expression = "\'ED\'";
            calculatedField1.Name = "reporting_type";
            calculatedField2.Expression = "\'1\'";
            calculatedField2.Name = "data_source";
            calculatedField3.Expression = "\'\'\n";
            calculatedField3.Name = "acceptance_date";
            calculatedField4.Expression = "\'7711\'";
            calculatedField4.Name = "exporter_are";
            calculatedField5.Expression = "\'\'";
            calculatedField5.Name = "exporter_orgid";
            calculatedField6.Expression = "Trim([GoodsShipment.Header.Exporter.StreetName]) + \' \' + Trim([GoodsShipment.Header" +
    ".Exporter.BuildingNumber])";
            calculatedField6.Name = "exporter_street";
            calculatedField7.Expression = "Trim([GoodsShipment.Header.Declarant.StreetName]) + \' \' + Trim([GoodsShipment.Heade" +
    "r.Declarant.BuildingNumber])\n";
            calculatedField7.Name = "declarant_street";
            calculatedField8.Expression = "\'\'";
            calculatedField8.Name = "declarant_duns";
            calculatedField9.Expression = "\'\'";
            calculatedField9.Name = "consignee_are";
            calculatedField10.Expression = "\'\'";
            calculatedField10.Name = "consignee_origid";
            calculatedField11.Expression = "Trim([GoodsShipment.Consignee.StreetName])+\' \'+trim([GoodsShipment.Consignee.Buildin" +
    "gNumber]) ";
            calculatedField11.Name = "consignee_street";
            calculatedField12.Expression = "Trim([GoodsShipment.Consignee.StreetName])+\' \'+trim([GoodsShipment.Consignee.Buildin" +
    "gNumber]) \n";
            calculatedField12.Name = "enduser_street";
            calculatedField13.Expression = "\'\'";
            calculatedField13.Name = "departure_port";
            calculatedField14.Expression = "\'\'";
            calculatedField14.Name = "loading_port";
            calculatedField15.Expression = "\'\'";
            calculatedField15.Name = "item_material_number";
            calculatedField16.Expression = "\'\'";
            calculatedField16.Name = "item_material_description";
            calculatedField17.Expression = "Substring([CommodityCode.goodsNomenclatureCode],0 ,8 )";
            calculatedField17.Name = "item_tariff_number";
            calculatedField18.Expression = "\'EXP\'";
            calculatedField18.Name = "item_customs_procedure_code";
            calculatedField19.Expression = "0";
            calculatedField19.Name = "item_customs_duty_amount";
            calculatedField20.Expression = "0";
            calculatedField20.Name = "item_vat_amount";
            this.dashboardObjectDataSource2.CalculatedFields.AddRange(new DevExpress.DashboardCommon.CalculatedField[] {
            calculatedField1,
            calculatedField2,
            calculatedField3,
            calculatedField4,
            calculatedField5,
            calculatedField6,
            calculatedField7,
            calculatedField8,
            calculatedField9,
            calculatedField10,
            calculatedField11,
            calculatedField12,
            calculatedField13,
            calculatedField14,
            calculatedField15,
            calculatedField16,
            calculatedField17,
            calculatedField18,
            calculatedField19,
            calculatedField20});
            this.dashboardObjectDataSource2.ComponentName = "dashboardObjectDataSource2";
            this.dashboardObjectDataSource2.DataSource = typeof(lit.Module.BusinessObjects.AES.EXP.AESEXPGoodsShipmentItem);
            this.dashboardObjectDataSource2.Name = "Object Data Source 1";
            // 
            // dateFilterDashboardItem1
            // 
            this.dateFilterDashboardItem1.ComponentName = "dateFilterDashboardItem1";
            dimension48.DataMember = "GoodsShipment.Header.IssueDate";
            dimension48.DateTimeGroupInterval = DevExpress.DashboardCommon.DateTimeGroupInterval.WeekYear;
            resources.ApplyResources(dimension48, "dimension48");
            this.dateFilterDashboardItem1.DataItemRepository.Clear();
            this.dateFilterDashboardItem1.DataItemRepository.Add(dimension48, "DataItem0");
            this.dateFilterDashboardItem1.DataSource = this.dashboardObjectDataSource2;
            flowDateTimePeriodLimit1.Interval = DevExpress.DashboardCommon.DateTimeInterval.Month;
            flowDateTimePeriodLimit1.Offset = 1;
            dateTimePeriod1.End = flowDateTimePeriodLimit1;
            dateTimePeriod1.Name = "This Month";
            flowDateTimePeriodLimit2.Interval = DevExpress.DashboardCommon.DateTimeInterval.Month;
            dateTimePeriod1.Start = flowDateTimePeriodLimit2;
            flowDateTimePeriodLimit3.Interval = DevExpress.DashboardCommon.DateTimeInterval.Month;
            dateTimePeriod2.End = flowDateTimePeriodLimit3;
            dateTimePeriod2.Name = "Last Month";
            flowDateTimePeriodLimit4.Interval = DevExpress.DashboardCommon.DateTimeInterval.Month;
            flowDateTimePeriodLimit4.Offset = -1;
            dateTimePeriod2.Start = flowDateTimePeriodLimit4;
            flowDateTimePeriodLimit5.Interval = DevExpress.DashboardCommon.DateTimeInterval.Quarter;
            flowDateTimePeriodLimit5.Offset = 1;
            dateTimePeriod3.End = flowDateTimePeriodLimit5;
            dateTimePeriod3.Name = "This Quarter";
            flowDateTimePeriodLimit6.Interval = DevExpress.DashboardCommon.DateTimeInterval.Quarter;
            dateTimePeriod3.Start = flowDateTimePeriodLimit6;
            flowDateTimePeriodLimit7.Interval = DevExpress.DashboardCommon.DateTimeInterval.Quarter;
            dateTimePeriod4.End = flowDateTimePeriodLimit7;
            dateTimePeriod4.Name = "Last Quarter";
            flowDateTimePeriodLimit8.Interval = DevExpress.DashboardCommon.DateTimeInterval.Quarter;
            flowDateTimePeriodLimit8.Offset = -1;
            dateTimePeriod4.Start = flowDateTimePeriodLimit8;
            flowDateTimePeriodLimit9.Offset = 1;
            dateTimePeriod5.End = flowDateTimePeriodLimit9;
            dateTimePeriod5.Name = "This Year";
            dateTimePeriod5.Start = flowDateTimePeriodLimit10;
            dateTimePeriod6.End = flowDateTimePeriodLimit11;
            dateTimePeriod6.Name = "Last Year";
            flowDateTimePeriodLimit12.Offset = -1;
            dateTimePeriod6.Start = flowDateTimePeriodLimit12;
            this.dateFilterDashboardItem1.DateTimePeriods.AddRange(new DevExpress.DashboardCommon.DateTimePeriod[] {
            dateTimePeriod1,
            dateTimePeriod2,
            dateTimePeriod3,
            dateTimePeriod4,
            dateTimePeriod5,
            dateTimePeriod6});
            this.dateFilterDashboardItem1.DefaultDateTimePeriodName = "Last Quarter";
            this.dateFilterDashboardItem1.Dimension = dimension48;
            this.dateFilterDashboardItem1.DisplayTextPattern = "{0}-{1}";
            resources.ApplyResources(this.dateFilterDashboardItem1, "dateFilterDashboardItem1");
            this.dateFilterDashboardItem1.ShowCaption = true;
            // 
            // listBoxDashboardItem1
            // 
            this.listBoxDashboardItem1.ComponentName = "listBoxDashboardItem1";
            dimension49.DataMember = "GoodsShipment.Header.Exporter.DisplayName";
            resources.ApplyResources(dimension49, "dimension49");
            this.listBoxDashboardItem1.DataItemRepository.Clear();
            this.listBoxDashboardItem1.DataItemRepository.Add(dimension49, "DataItem0");
            this.listBoxDashboardItem1.DataSource = this.dashboardObjectDataSource2;
            this.listBoxDashboardItem1.FilterDimensions.AddRange(new DevExpress.DashboardCommon.Dimension[] {
            dimension49});
            this.listBoxDashboardItem1.InteractivityOptions.IgnoreMasterFilters = true;
            resources.ApplyResources(this.listBoxDashboardItem1, "listBoxDashboardItem1");
            this.listBoxDashboardItem1.ShowCaption = true;
            // 
            // xpCollection1
            // 
            this.xpCollection1.DisplayableProperties = resources.GetString("xpCollection1.DisplayableProperties");
            this.xpCollection1.ObjectType = typeof(lit.Module.BusinessObjects.AES.EXP.AESEXPGoodsShipmentItem);
            this.xpCollection1.Session = this.unitOfWork1;
            this.xpCollection1.Sorting.AddRange(new DevExpress.Xpo.SortProperty[] {
            new DevExpress.Xpo.SortProperty("[DeclarationGoodsItemNumber]", DevExpress.Xpo.DB.SortingDirection.Ascending)});
            // 
            // xpCollection2
            // 
            this.xpCollection2.DisplayableProperties = resources.GetString("xpCollection2.DisplayableProperties");
            this.xpCollection2.ObjectType = typeof(lit.Module.BusinessObjects.AES.EXP.AESEXPGoodsShipmentItem);
            this.xpCollection2.Session = this.unitOfWork2;
            this.xpCollection2.Sorting.AddRange(new DevExpress.Xpo.SortProperty[] {
            new DevExpress.Xpo.SortProperty("[DeclarationGoodsItemNumber]", DevExpress.Xpo.DB.SortingDirection.Ascending)});
            // 
            // AESEXPSyvano
            // 
            this.DataSources.AddRange(new DevExpress.DashboardCommon.IDashboardDataSource[] {
            this.dashboardObjectDataSource2});
            this.Items.AddRange(new DevExpress.DashboardCommon.DashboardItem[] {
            this.gridDashboardItem1,
            this.listBoxDashboardItem1,
            this.dateFilterDashboardItem1});
            dashboardLayoutItem1.DashboardItem = this.gridDashboardItem1;
            dashboardLayoutItem1.Weight = 77.824933687002656;
            dashboardLayoutItem2.DashboardItem = this.dateFilterDashboardItem1;
            dashboardLayoutItem2.Weight = 17.426059152677863;
            dashboardLayoutItem3.DashboardItem = this.listBoxDashboardItem1;
            dashboardLayoutItem3.Weight = 82.573940847322151;
            dashboardLayoutGroup2.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutItem2,
            dashboardLayoutItem3});
            dashboardLayoutGroup2.DashboardItem = null;
            dashboardLayoutGroup2.Orientation = DevExpress.DashboardCommon.DashboardLayoutGroupOrientation.Vertical;
            dashboardLayoutGroup2.Weight = 22.175066312997348;
            dashboardLayoutGroup1.ChildNodes.AddRange(new DevExpress.DashboardCommon.DashboardLayoutNode[] {
            dashboardLayoutItem1,
            dashboardLayoutGroup2});
            dashboardLayoutGroup1.DashboardItem = null;
            dashboardLayoutGroup1.Weight = 100D;
            this.LayoutRoot = dashboardLayoutGroup1;
            this.Title.Text = resources.GetString("AESEXPSyvano.Title.Text");
            ((System.ComponentModel.ISupportInitialize)(dimension1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension27)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension45)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension46)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension47)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(measure4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridDashboardItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dashboardObjectDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension48)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFilterDashboardItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dimension49)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxDashboardItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitOfWork1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitOfWork2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollection2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion

        private DevExpress.DashboardCommon.DashboardObjectDataSource dashboardObjectDataSource1;
        private DevExpress.Xpo.UnitOfWork unitOfWork1;
        private DevExpress.Xpo.XPCollection xpCollection1;
        private DevExpress.DashboardCommon.GridDashboardItem gridDashboardItem1;
        private DevExpress.DashboardCommon.DashboardObjectDataSource dashboardObjectDataSource2;
        private DevExpress.Xpo.UnitOfWork unitOfWork2;
        private DevExpress.Xpo.XPCollection xpCollection2;
        private DevExpress.DashboardCommon.ListBoxDashboardItem listBoxDashboardItem1;
        private DevExpress.DashboardCommon.DateFilterDashboardItem dateFilterDashboardItem1;
    }
}
