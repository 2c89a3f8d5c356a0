namespace P050.M060 {
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Runtime.Serialization;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;

    // 折扣调整单数据集
    [Serializable]
    [XmlSchemaProvider("GetTypedDataSetSchema")]
    [XmlRoot("DSF001")]
    [HelpKeyword("vs.data.DataSet")]
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public class DSF001 : DataSet {
        private BRT_DiscountAdjSheetDataTable tableBRT_DiscountAdjSheet;
        private BRT_DiscountAdjDetailDataTable tableBRT_DiscountAdjDetail;
        private BRR_DisAdjStorageDataTable tableBRR_DisAdjStorage;
        private StorageDataTable tableStorage;
        private DataRelation relationFK_BRT_DAS_REFERENCE_BRT_DAD;
        private DataRelation relationFK_BRR_DASSTO_REFERENCE_BRT_DAS;
        private SchemaSerializationMode _schemaSerializationMode = SchemaSerializationMode.IncludeSchema;

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [DebuggerNonUserCode]
        public DSF001() {
            this.BeginInit();
            this.InitClass();
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            base.Relations.CollectionChanged += schemaChangedHandler;
            this.EndInit();
        }

        [GeneratedCode("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
        [DebuggerNonUserCode]
        protected DSF001(SerializationInfo info, StreamingContext context) : base(info, context, false) {
            if (this.IsBinarySerialized(info, context)) {
                this.InitVars(false);
                CollectionChangeEventHandler schemaChangedHandler1 = new CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = (string)info.GetValue("XmlSchema", typeof(string));
            if (this.DetermineSchemaSerializationMode(info, context) == SchemaSerializationMode.IncludeSchema) {
                DataSet ds = new DataSet();
                ds.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
                this.AddTypedTables(ds);
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXmlSchema(new XmlTextReader(new StringReader(strSchema)));
            }
            this.GetSerializationData(info, context);
            CollectionChangeEventHandler schemaChangedHandler = new CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(false)]
        public BRT_DiscountAdjSheetDataTable BRT_DiscountAdjSheet {
            get { return this.tableBRT_DiscountAdjSheet; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(false)]
        public BRT_DiscountAdjDetailDataTable BRT_DiscountAdjDetail {
            get { return this.tableBRT_DiscountAdjDetail; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(false)]
        public BRR_DisAdjStorageDataTable BRR_DisAdjStorage {
            get { return this.tableBRR_DisAdjStorage; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Browsable(false)]
        public StorageDataTable Storage {
            get { return this.tableStorage; }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override SchemaSerializationMode SchemaSerializationMode {
            get { return this._schemaSerializationMode; }
            set { this._schemaSerializationMode = value; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataTableCollection Tables {
            get { return base.Tables; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new DataRelationCollection Relations {
            get { return base.Relations; }
        }

        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public override DataSet Clone() {
            DSF001 cln = (DSF001)base.Clone();
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }

        protected override bool ShouldSerializeTables() {
            return false;
        }

        protected override bool ShouldSerializeRelations() {
            return false;
        }

        protected override void ReadXmlSerializable(XmlReader reader) {
            if (this.DetermineSchemaSerializationMode(reader) == SchemaSerializationMode.IncludeSchema) {
                this.Reset();
                DataSet ds = new DataSet();
                ds.ReadXml(reader);
                this.AddTypedTables(ds);
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        // 从非类型化数据集中建立类型化表
        private void AddTypedTables(DataSet ds) {
            if (ds.Tables["BRT_DiscountAdjSheet"] != null) {
                base.Tables.Add(new BRT_DiscountAdjSheetDataTable(ds.Tables["BRT_DiscountAdjSheet"]));
            }
            if (ds.Tables["BRT_DiscountAdjDetail"] != null) {
                base.Tables.Add(new BRT_DiscountAdjDetailDataTable(ds.Tables["BRT_DiscountAdjDetail"]));
            }
            if (ds.Tables["BRR_DisAdjStorage"] != null) {
                base.Tables.Add(new BRR_DisAdjStorageDataTable(ds.Tables["BRR_DisAdjStorage"]));
            }
            if (ds.Tables["Storage"] != null) {
                base.Tables.Add(new StorageDataTable(ds.Tables["Storage"]));
            }
        }

        protected override XmlSchema GetSchemaSerializable() {
            MemoryStream stream = new MemoryStream();
            this.WriteXmlSchema(new XmlTextWriter(stream, null));
            stream.Position = 0;
            return XmlSchema.Read(new XmlTextReader(stream), null);
        }

        internal void InitVars() {
            this.InitVars(true);
        }

        internal void InitVars(bool initTable) {
            this.tableBRT_DiscountAdjSheet = (BRT_DiscountAdjSheetDataTable)base.Tables["BRT_DiscountAdjSheet"];
            if (initTable && this.tableBRT_DiscountAdjSheet != null) {
                this.tableBRT_DiscountAdjSheet.InitVars();
            }
            this.tableBRT_DiscountAdjDetail = (BRT_DiscountAdjDetailDataTable)base.Tables["BRT_DiscountAdjDetail"];
            if (initTable && this.tableBRT_DiscountAdjDetail != null) {
                this.tableBRT_DiscountAdjDetail.InitVars();
            }
            this.tableBRR_DisAdjStorage = (BRR_DisAdjStorageDataTable)base.Tables["BRR_DisAdjStorage"];
            if (initTable && this.tableBRR_DisAdjStorage != null) {
                this.tableBRR_DisAdjStorage.InitVars();
            }
            this.tableStorage = (StorageDataTable)base.Tables["Storage"];
            if (initTable && this.tableStorage != null) {
                this.tableStorage.InitVars();
            }
            this.relationFK_BRT_DAS_REFERENCE_BRT_DAD = this.Relations["FK_BRT_DAS_REFERENCE_BRT_DAD"];
            this.relationFK_BRR_DASSTO_REFERENCE_BRT_DAS = this.Relations["FK_BRR_DASSTO_REFERENCE_BRT_DAS"];
        }

        private void InitClass() {
            this.DataSetName = "DSF001";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DSF001.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.tableBRT_DiscountAdjSheet = new BRT_DiscountAdjSheetDataTable();
            base.Tables.Add(this.tableBRT_DiscountAdjSheet);
            this.tableBRT_DiscountAdjDetail = new BRT_DiscountAdjDetailDataTable();
            base.Tables.Add(this.tableBRT_DiscountAdjDetail);
            this.tableBRR_DisAdjStorage = new BRR_DisAdjStorageDataTable();
            base.Tables.Add(this.tableBRR_DisAdjStorage);
            this.tableStorage = new StorageDataTable();
            base.Tables.Add(this.tableStorage);

            // 表头 -> 明细
            this.relationFK_BRT_DAS_REFERENCE_BRT_DAD = new DataRelation("FK_BRT_DAS_REFERENCE_BRT_DAD",
                new DataColumn[] { this.tableBRT_DiscountAdjSheet.SheetIDColumn },
                new DataColumn[] { this.tableBRT_DiscountAdjDetail.SheetIDColumn }, false);
            this.Relations.Add(this.relationFK_BRT_DAS_REFERENCE_BRT_DAD);

            // 表头 -> 仓库
            this.relationFK_BRR_DASSTO_REFERENCE_BRT_DAS = new DataRelation("FK_BRR_DASSTO_REFERENCE_BRT_DAS",
                new DataColumn[] { this.tableBRT_DiscountAdjSheet.SheetIDColumn },
                new DataColumn[] { this.tableBRR_DisAdjStorage.SheetIDColumn }, false);
            this.Relations.Add(this.relationFK_BRR_DASSTO_REFERENCE_BRT_DAS);
        }

        private bool ShouldSerializeBRT_DiscountAdjSheet() {
            return false;
        }

        private bool ShouldSerializeBRT_DiscountAdjDetail() {
            return false;
        }

        private bool ShouldSerializeBRR_DisAdjStorage() {
            return false;
        }

        private bool ShouldSerializeStorage() {
            return false;
        }

        private void SchemaChanged(object sender, CollectionChangeEventArgs e) {
            if (e.Action == CollectionChangeAction.Remove) {
                this.InitVars();
            }
        }

        public static XmlSchemaComplexType GetTypedDataSetSchema(XmlSchemaSet xs) {
            DSF001 ds = new DSF001();
            XmlSchemaComplexType type = new XmlSchemaComplexType();
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            XmlSchemaAny any = new XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (!ContainsSchema(xs, dsSchema)) {
                xs.Add(dsSchema);
            }
            return type;
        }

        // 生成表的架构类型
        internal static XmlSchemaComplexType GetTableSchema(XmlSchemaSet xs, string tableTypeName) {
            XmlSchemaComplexType type = new XmlSchemaComplexType();
            XmlSchemaSequence sequence = new XmlSchemaSequence();
            DSF001 ds = new DSF001();
            XmlSchemaAny any1 = new XmlSchemaAny();
            any1.Namespace = "http://www.w3.org/2001/XMLSchema";
            any1.MinOccurs = 0m;
            any1.MaxOccurs = decimal.MaxValue;
            any1.ProcessContents = XmlSchemaContentProcessing.Lax;
            sequence.Items.Add(any1);
            XmlSchemaAny any2 = new XmlSchemaAny();
            any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
            any2.MinOccurs = 1m;
            any2.ProcessContents = XmlSchemaContentProcessing.Lax;
            sequence.Items.Add(any2);
            XmlSchemaAttribute attribute1 = new XmlSchemaAttribute();
            attribute1.Name = "namespace";
            attribute1.FixedValue = ds.Namespace;
            type.Attributes.Add(attribute1);
            XmlSchemaAttribute attribute2 = new XmlSchemaAttribute();
            attribute2.Name = "tableTypeName";
            attribute2.FixedValue = tableTypeName;
            type.Attributes.Add(attribute2);
            type.Particle = sequence;
            XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (!ContainsSchema(xs, dsSchema)) {
                xs.Add(dsSchema);
            }
            return type;
        }

        // 架构集中是否已有相同内容的架构
        private static bool ContainsSchema(XmlSchemaSet xs, XmlSchema dsSchema) {
            if (!xs.Contains(dsSchema.TargetNamespace)) {
                return false;
            }
            MemoryStream s1 = new MemoryStream();
            MemoryStream s2 = new MemoryStream();
            try {
                dsSchema.Write(s1);
                IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator();
                while (schemas.MoveNext()) {
                    XmlSchema schema = (XmlSchema)schemas.Current;
                    s2.SetLength(0);
                    schema.Write(s2);
                    if (s1.Length == s2.Length) {
                        s1.Position = 0;
                        s2.Position = 0;
                        while (s1.Position != s1.Length && s1.ReadByte() == s2.ReadByte()) {
                        }
                        if (s1.Position == s1.Length) {
                            return true;
                        }
                    }
                }
            }
            finally {
                s1.Close();
                s2.Close();
            }
            return false;
        }

        public delegate void BRT_DiscountAdjSheetRowChangeEventHandler(object sender, BRT_DiscountAdjSheetRowChangeEvent e);

        public delegate void BRT_DiscountAdjDetailRowChangeEventHandler(object sender, BRT_DiscountAdjDetailRowChangeEvent e);

        public delegate void BRR_DisAdjStorageRowChangeEventHandler(object sender, BRR_DisAdjStorageRowChangeEvent e);

        public delegate void StorageRowChangeEventHandler(object sender, StorageRowChangeEvent e);

        #region BRT_DiscountAdjSheetDataTable
        // 表头
        [Serializable]
        [XmlSchemaProvider("GetTypedTableSchema")]
        public class BRT_DiscountAdjSheetDataTable : TypedTableBase<BRT_DiscountAdjSheetRow> {
            private DataColumn columnSheetID;
            private DataColumn columnSheetCode;
            private DataColumn columnSheetDate;
            private DataColumn columnAccDate;
            private DataColumn columnMakerID;
            private DataColumn columnMakerName;
            private DataColumn columnAuditorID;
            private DataColumn columnAuditorName;
            private DataColumn columnSheetLocID;
            private DataColumn columnStatusID;
            private DataColumn columnBeginDate;
            private DataColumn columnEndDate;
            private DataColumn columnDescription;
            private DataColumn columnPrintCount;
            private DataColumn columnRemark;

            public BRT_DiscountAdjSheetDataTable() {
                this.TableName = "BRT_DiscountAdjSheet";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal BRT_DiscountAdjSheetDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            protected BRT_DiscountAdjSheetDataTable(SerializationInfo info, StreamingContext context) : base(info, context) {
                this.InitVars();
            }

            public DataColumn SheetIDColumn { get { return this.columnSheetID; } }
            public DataColumn SheetCodeColumn { get { return this.columnSheetCode; } }
            public DataColumn SheetDateColumn { get { return this.columnSheetDate; } }
            public DataColumn AccDateColumn { get { return this.columnAccDate; } }
            public DataColumn MakerIDColumn { get { return this.columnMakerID; } }
            public DataColumn MakerNameColumn { get { return this.columnMakerName; } }
            public DataColumn AuditorIDColumn { get { return this.columnAuditorID; } }
            public DataColumn AuditorNameColumn { get { return this.columnAuditorName; } }
            public DataColumn SheetLocIDColumn { get { return this.columnSheetLocID; } }
            public DataColumn StatusIDColumn { get { return this.columnStatusID; } }
            public DataColumn BeginDateColumn { get { return this.columnBeginDate; } }
            public DataColumn EndDateColumn { get { return this.columnEndDate; } }
            public DataColumn DescriptionColumn { get { return this.columnDescription; } }
            public DataColumn PrintCountColumn { get { return this.columnPrintCount; } }
            public DataColumn RemarkColumn { get { return this.columnRemark; } }

            [Browsable(false)]
            public int Count {
                get { return this.Rows.Count; }
            }

            public BRT_DiscountAdjSheetRow this[int index] {
                get { return (BRT_DiscountAdjSheetRow)this.Rows[index]; }
            }

            public event BRT_DiscountAdjSheetRowChangeEventHandler BRT_DiscountAdjSheetRowChanging;
            public event BRT_DiscountAdjSheetRowChangeEventHandler BRT_DiscountAdjSheetRowChanged;
            public event BRT_DiscountAdjSheetRowChangeEventHandler BRT_DiscountAdjSheetRowDeleting;
            public event BRT_DiscountAdjSheetRowChangeEventHandler BRT_DiscountAdjSheetRowDeleted;

            public void AddBRT_DiscountAdjSheetRow(BRT_DiscountAdjSheetRow row) {
                this.Rows.Add(row);
            }

            public BRT_DiscountAdjSheetRow AddBRT_DiscountAdjSheetRow(int SheetID, string SheetCode, DateTime SheetDate, DateTime AccDate, int MakerID, string MakerName, int AuditorID, string AuditorName, int SheetLocID, int StatusID, DateTime BeginDate, DateTime EndDate, string Description, int PrintCount, string Remark) {
                BRT_DiscountAdjSheetRow row = (BRT_DiscountAdjSheetRow)this.NewRow();
                row.ItemArray = new object[] { SheetID, SheetCode, SheetDate, AccDate, MakerID, MakerName, AuditorID, AuditorName, SheetLocID, StatusID, BeginDate, EndDate, Description, PrintCount, Remark };
                this.Rows.Add(row);
                return row;
            }

            public BRT_DiscountAdjSheetRow FindBySheetID(int SheetID) {
                return (BRT_DiscountAdjSheetRow)this.Rows.Find(new object[] { SheetID });
            }

            public override DataTable Clone() {
                BRT_DiscountAdjSheetDataTable cln = (BRT_DiscountAdjSheetDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance() {
                return new BRT_DiscountAdjSheetDataTable();
            }

            internal void InitVars() {
                this.columnSheetID = this.Columns["SheetID"];
                this.columnSheetCode = this.Columns["SheetCode"];
                this.columnSheetDate = this.Columns["SheetDate"];
                this.columnAccDate = this.Columns["AccDate"];
                this.columnMakerID = this.Columns["MakerID"];
                this.columnMakerName = this.Columns["MakerName"];
                this.columnAuditorID = this.Columns["AuditorID"];
                this.columnAuditorName = this.Columns["AuditorName"];
                this.columnSheetLocID = this.Columns["SheetLocID"];
                this.columnStatusID = this.Columns["StatusID"];
                this.columnBeginDate = this.Columns["BeginDate"];
                this.columnEndDate = this.Columns["EndDate"];
                this.columnDescription = this.Columns["Description"];
                this.columnPrintCount = this.Columns["PrintCount"];
                this.columnRemark = this.Columns["Remark"];
            }

            private void InitClass() {
                this.columnSheetID = new DataColumn("SheetID", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnSheetID);
                this.columnSheetCode = new DataColumn("SheetCode", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnSheetCode);
                this.columnSheetDate = new DataColumn("SheetDate", typeof(DateTime), null, MappingType.Element);
                this.Columns.Add(this.columnSheetDate);
                this.columnAccDate = new DataColumn("AccDate", typeof(DateTime), null, MappingType.Element);
                this.Columns.Add(this.columnAccDate);
                this.columnMakerID = new DataColumn("MakerID", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnMakerID);
                this.columnMakerName = new DataColumn("MakerName", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnMakerName);
                this.columnAuditorID = new DataColumn("AuditorID", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnAuditorID);
                this.columnAuditorName = new DataColumn("AuditorName", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnAuditorName);
                this.columnSheetLocID = new DataColumn("SheetLocID", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnSheetLocID);
                this.columnStatusID = new DataColumn("StatusID", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnStatusID);
                this.columnBeginDate = new DataColumn("BeginDate", typeof(DateTime), null, MappingType.Element);
                this.Columns.Add(this.columnBeginDate);
                this.columnEndDate = new DataColumn("EndDate", typeof(DateTime), null, MappingType.Element);
                this.Columns.Add(this.columnEndDate);
                this.columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnDescription);
                this.columnPrintCount = new DataColumn("PrintCount", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnPrintCount);
                this.columnRemark = new DataColumn("Remark", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnRemark);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnSheetID }, true));
                this.columnSheetID.AllowDBNull = false;
                this.columnSheetID.Unique = true;
                this.columnSheetCode.AllowDBNull = false;
                this.columnSheetCode.MaxLength = 64;
                this.columnSheetDate.AllowDBNull = false;
                this.columnMakerID.AllowDBNull = false;
                this.columnSheetLocID.AllowDBNull = false;
                this.columnStatusID.AllowDBNull = false;
                this.columnBeginDate.AllowDBNull = false;
                this.columnEndDate.AllowDBNull = false;
                this.columnDescription.MaxLength = 255;
                this.columnPrintCount.DefaultValue = 0;
                this.columnRemark.MaxLength = 255;
            }

            public BRT_DiscountAdjSheetRow NewBRT_DiscountAdjSheetRow() {
                return (BRT_DiscountAdjSheetRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new BRT_DiscountAdjSheetRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(BRT_DiscountAdjSheetRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if (this.BRT_DiscountAdjSheetRowChanged != null) {
                    this.BRT_DiscountAdjSheetRowChanged(this, new BRT_DiscountAdjSheetRowChangeEvent((BRT_DiscountAdjSheetRow)e.Row, e.Action));
                }
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if (this.BRT_DiscountAdjSheetRowChanging != null) {
                    this.BRT_DiscountAdjSheetRowChanging(this, new BRT_DiscountAdjSheetRowChangeEvent((BRT_DiscountAdjSheetRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if (this.BRT_DiscountAdjSheetRowDeleted != null) {
                    this.BRT_DiscountAdjSheetRowDeleted(this, new BRT_DiscountAdjSheetRowChangeEvent((BRT_DiscountAdjSheetRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if (this.BRT_DiscountAdjSheetRowDeleting != null) {
                    this.BRT_DiscountAdjSheetRowDeleting(this, new BRT_DiscountAdjSheetRowChangeEvent((BRT_DiscountAdjSheetRow)e.Row, e.Action));
                }
            }

            public void RemoveBRT_DiscountAdjSheetRow(BRT_DiscountAdjSheetRow row) {
                this.Rows.Remove(row);
            }

            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                return DSF001.GetTableSchema(xs, "BRT_DiscountAdjSheetDataTable");
            }
        }
        #endregion BRT_DiscountAdjSheetDataTable

        #region BRT_DiscountAdjDetailDataTable
        // 明细
        [Serializable]
        [XmlSchemaProvider("GetTypedTableSchema")]
        public class BRT_DiscountAdjDetailDataTable : TypedTableBase<BRT_DiscountAdjDetailRow> {
            private DataColumn columnDetailID;
            private DataColumn columnSheetID;
            private DataColumn columnGCodeID;
            private DataColumn columnPrice;
            private DataColumn columnRefPrice;
            private DataColumn columnUnit;
            private DataColumn columnSizeName;
            private DataColumn columnGoodsCode;
            private DataColumn columnGoodsName;
            private DataColumn columnGCodeCode;
            private DataColumn columnShowOrder;

            public BRT_DiscountAdjDetailDataTable() {
                this.TableName = "BRT_DiscountAdjDetail";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal BRT_DiscountAdjDetailDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            protected BRT_DiscountAdjDetailDataTable(SerializationInfo info, StreamingContext context) : base(info, context) {
                this.InitVars();
            }

            public DataColumn DetailIDColumn { get { return this.columnDetailID; } }
            public DataColumn SheetIDColumn { get { return this.columnSheetID; } }
            public DataColumn GCodeIDColumn { get { return this.columnGCodeID; } }
            public DataColumn PriceColumn { get { return this.columnPrice; } }
            public DataColumn RefPriceColumn { get { return this.columnRefPrice; } }
            public DataColumn UnitColumn { get { return this.columnUnit; } }
            public DataColumn SizeNameColumn { get { return this.columnSizeName; } }
            public DataColumn GoodsCodeColumn { get { return this.columnGoodsCode; } }
            public DataColumn GoodsNameColumn { get { return this.columnGoodsName; } }
            public DataColumn GCodeCodeColumn { get { return this.columnGCodeCode; } }
            public DataColumn ShowOrderColumn { get { return this.columnShowOrder; } }

            [Browsable(false)]
            public int Count {
                get { return this.Rows.Count; }
            }

            public BRT_DiscountAdjDetailRow this[int index] {
                get { return (BRT_DiscountAdjDetailRow)this.Rows[index]; }
            }

            public event BRT_DiscountAdjDetailRowChangeEventHandler BRT_DiscountAdjDetailRowChanging;
            public event BRT_DiscountAdjDetailRowChangeEventHandler BRT_DiscountAdjDetailRowChanged;
            public event BRT_DiscountAdjDetailRowChangeEventHandler BRT_DiscountAdjDetailRowDeleting;
            public event BRT_DiscountAdjDetailRowChangeEventHandler BRT_DiscountAdjDetailRowDeleted;

            public void AddBRT_DiscountAdjDetailRow(BRT_DiscountAdjDetailRow row) {
                this.Rows.Add(row);
            }

            public BRT_DiscountAdjDetailRow AddBRT_DiscountAdjDetailRow(int DetailID, BRT_DiscountAdjSheetRow parentBRT_DiscountAdjSheetRowByFK_BRT_DAS_REFERENCE_BRT_DAD, int GCodeID, decimal Price, decimal RefPrice, string Unit, string SizeName, string GoodsCode, string GoodsName, string GCodeCode, short ShowOrder) {
                BRT_DiscountAdjDetailRow row = (BRT_DiscountAdjDetailRow)this.NewRow();
                object[] columnValues = new object[] { DetailID, null, GCodeID, Price, RefPrice, Unit, SizeName, GoodsCode, GoodsName, GCodeCode, ShowOrder };
                if (parentBRT_DiscountAdjSheetRowByFK_BRT_DAS_REFERENCE_BRT_DAD != null) {
                    columnValues[1] = parentBRT_DiscountAdjSheetRowByFK_BRT_DAS_REFERENCE_BRT_DAD[0];
                }
                row.ItemArray = columnValues;
                this.Rows.Add(row);
                return row;
            }

            public BRT_DiscountAdjDetailRow FindByDetailIDSheetID(int DetailID, int SheetID) {
                return (BRT_DiscountAdjDetailRow)this.Rows.Find(new object[] { DetailID, SheetID });
            }

            public override DataTable Clone() {
                BRT_DiscountAdjDetailDataTable cln = (BRT_DiscountAdjDetailDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance() {
                return new BRT_DiscountAdjDetailDataTable();
            }

            internal void InitVars() {
                this.columnDetailID = this.Columns["DetailID"];
                this.columnSheetID = this.Columns["SheetID"];
                this.columnGCodeID = this.Columns["GCodeID"];
                this.columnPrice = this.Columns["Price"];
                this.columnRefPrice = this.Columns["RefPrice"];
                this.columnUnit = this.Columns["Unit"];
                this.columnSizeName = this.Columns["SizeName"];
                this.columnGoodsCode = this.Columns["GoodsCode"];
                this.columnGoodsName = this.Columns["GoodsName"];
                this.columnGCodeCode = this.Columns["GCodeCode"];
                this.columnShowOrder = this.Columns["ShowOrder"];
            }

            private void InitClass() {
                this.columnDetailID = new DataColumn("DetailID", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnDetailID);
                this.columnSheetID = new DataColumn("SheetID", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnSheetID);
                this.columnGCodeID = new DataColumn("GCodeID", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnGCodeID);
                this.columnPrice = new DataColumn("Price", typeof(decimal), null, MappingType.Element);
                this.Columns.Add(this.columnPrice);
                this.columnRefPrice = new DataColumn("RefPrice", typeof(decimal), null, MappingType.Element);
                this.Columns.Add(this.columnRefPrice);
                this.columnUnit = new DataColumn("Unit", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnUnit);
                this.columnSizeName = new DataColumn("SizeName", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnSizeName);
                this.columnGoodsCode = new DataColumn("GoodsCode", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnGoodsCode);
                this.columnGoodsName = new DataColumn("GoodsName", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnGoodsName);
                this.columnGCodeCode = new DataColumn("GCodeCode", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnGCodeCode);
                this.columnShowOrder = new DataColumn("ShowOrder", typeof(short), null, MappingType.Element);
                this.Columns.Add(this.columnShowOrder);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnDetailID, this.columnSheetID }, true));
                this.columnDetailID.AllowDBNull = false;
                this.columnSheetID.AllowDBNull = false;
                this.columnGCodeID.AllowDBNull = false;
                this.columnGCodeID.DefaultValue = -1;
                this.columnPrice.AllowDBNull = false;
                this.columnPrice.DefaultValue = 0m;
                this.columnRefPrice.AllowDBNull = false;
                this.columnRefPrice.Caption = "Price";
                this.columnRefPrice.DefaultValue = 0m;
                this.columnUnit.DefaultValue = "";
                this.columnUnit.MaxLength = 16;
                this.columnGoodsName.DefaultValue = "";
                this.columnGoodsName.MaxLength = 64;
                this.columnGCodeCode.DefaultValue = "";
                this.columnGCodeCode.MaxLength = 32;
            }

            public BRT_DiscountAdjDetailRow NewBRT_DiscountAdjDetailRow() {
                return (BRT_DiscountAdjDetailRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new BRT_DiscountAdjDetailRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(BRT_DiscountAdjDetailRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if (this.BRT_DiscountAdjDetailRowChanged != null) {
                    this.BRT_DiscountAdjDetailRowChanged(this, new BRT_DiscountAdjDetailRowChangeEvent((BRT_DiscountAdjDetailRow)e.Row, e.Action));
                }
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if (this.BRT_DiscountAdjDetailRowChanging != null) {
                    this.BRT_DiscountAdjDetailRowChanging(this, new BRT_DiscountAdjDetailRowChangeEvent((BRT_DiscountAdjDetailRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if (this.BRT_DiscountAdjDetailRowDeleted != null) {
                    this.BRT_DiscountAdjDetailRowDeleted(this, new BRT_DiscountAdjDetailRowChangeEvent((BRT_DiscountAdjDetailRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if (this.BRT_DiscountAdjDetailRowDeleting != null) {
                    this.BRT_DiscountAdjDetailRowDeleting(this, new BRT_DiscountAdjDetailRowChangeEvent((BRT_DiscountAdjDetailRow)e.Row, e.Action));
                }
            }

            public void RemoveBRT_DiscountAdjDetailRow(BRT_DiscountAdjDetailRow row) {
                this.Rows.Remove(row);
            }

            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                return DSF001.GetTableSchema(xs, "BRT_DiscountAdjDetailDataTable");
            }
        }
        #endregion BRT_DiscountAdjDetailDataTable

        #region BRR_DisAdjStorageDataTable
        // 仓库表
        [Serializable]
        [XmlSchemaProvider("GetTypedTableSchema")]
        public class BRR_DisAdjStorageDataTable : TypedTableBase<BRR_DisAdjStorageRow> {
            private DataColumn columnSheetID;
            private DataColumn columnStoID;

            public BRR_DisAdjStorageDataTable() {
                this.TableName = "BRR_DisAdjStorage";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal BRR_DisAdjStorageDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            protected BRR_DisAdjStorageDataTable(SerializationInfo info, StreamingContext context) : base(info, context) {
                this.InitVars();
            }

            public DataColumn SheetIDColumn { get { return this.columnSheetID; } }
            public DataColumn StoIDColumn { get { return this.columnStoID; } }

            [Browsable(false)]
            public int Count {
                get { return this.Rows.Count; }
            }

            public BRR_DisAdjStorageRow this[int index] {
                get { return (BRR_DisAdjStorageRow)this.Rows[index]; }
            }

            public event BRR_DisAdjStorageRowChangeEventHandler BRR_DisAdjStorageRowChanging;
            public event BRR_DisAdjStorageRowChangeEventHandler BRR_DisAdjStorageRowChanged;
            public event BRR_DisAdjStorageRowChangeEventHandler BRR_DisAdjStorageRowDeleting;
            public event BRR_DisAdjStorageRowChangeEventHandler BRR_DisAdjStorageRowDeleted;

            public void AddBRR_DisAdjStorageRow(BRR_DisAdjStorageRow row) {
                this.Rows.Add(row);
            }

            public BRR_DisAdjStorageRow AddBRR_DisAdjStorageRow(BRT_DiscountAdjSheetRow parentBRT_DiscountAdjSheetRowByFK_BRR_DASSTO_REFERENCE_BRT_DAS, int StoID) {
                BRR_DisAdjStorageRow row = (BRR_DisAdjStorageRow)this.NewRow();
                object[] columnValues = new object[] { null, StoID };
                if (parentBRT_DiscountAdjSheetRowByFK_BRR_DASSTO_REFERENCE_BRT_DAS != null) {
                    columnValues[0] = parentBRT_DiscountAdjSheetRowByFK_BRR_DASSTO_REFERENCE_BRT_DAS[0];
                }
                row.ItemArray = columnValues;
                this.Rows.Add(row);
                return row;
            }

            public BRR_DisAdjStorageRow FindBySheetIDStoID(int SheetID, int StoID) {
                return (BRR_DisAdjStorageRow)this.Rows.Find(new object[] { SheetID, StoID });
            }

            public override DataTable Clone() {
                BRR_DisAdjStorageDataTable cln = (BRR_DisAdjStorageDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance() {
                return new BRR_DisAdjStorageDataTable();
            }

            internal void InitVars() {
                this.columnSheetID = this.Columns["SheetID"];
                this.columnStoID = this.Columns["StoID"];
            }

            private void InitClass() {
                this.columnSheetID = new DataColumn("SheetID", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnSheetID);
                this.columnStoID = new DataColumn("StoID", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnStoID);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnSheetID, this.columnStoID }, true));
                this.columnSheetID.AllowDBNull = false;
                this.columnStoID.AllowDBNull = false;
            }

            public BRR_DisAdjStorageRow NewBRR_DisAdjStorageRow() {
                return (BRR_DisAdjStorageRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new BRR_DisAdjStorageRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(BRR_DisAdjStorageRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if (this.BRR_DisAdjStorageRowChanged != null) {
                    this.BRR_DisAdjStorageRowChanged(this, new BRR_DisAdjStorageRowChangeEvent((BRR_DisAdjStorageRow)e.Row, e.Action));
                }
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if (this.BRR_DisAdjStorageRowChanging != null) {
                    this.BRR_DisAdjStorageRowChanging(this, new BRR_DisAdjStorageRowChangeEvent((BRR_DisAdjStorageRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if (this.BRR_DisAdjStorageRowDeleted != null) {
                    this.BRR_DisAdjStorageRowDeleted(this, new BRR_DisAdjStorageRowChangeEvent((BRR_DisAdjStorageRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if (this.BRR_DisAdjStorageRowDeleting != null) {
                    this.BRR_DisAdjStorageRowDeleting(this, new BRR_DisAdjStorageRowChangeEvent((BRR_DisAdjStorageRow)e.Row, e.Action));
                }
            }

            public void RemoveBRR_DisAdjStorageRow(BRR_DisAdjStorageRow row) {
                this.Rows.Remove(row);
            }

            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                return DSF001.GetTableSchema(xs, "BRR_DisAdjStorageDataTable");
            }
        }
        #endregion BRR_DisAdjStorageDataTable

        #region StorageDataTable
        // 仓库列表
        [Serializable]
        [XmlSchemaProvider("GetTypedTableSchema")]
        public class StorageDataTable : TypedTableBase<StorageRow> {
            private DataColumn columnStoID;
            private DataColumn columnStoCode;
            private DataColumn columnStoName;
            private DataColumn columnIsVisible;
            private DataColumn columnIsSelected;

            public StorageDataTable() {
                this.TableName = "Storage";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            internal StorageDataTable(DataTable table) {
                this.TableName = table.TableName;
                if (table.CaseSensitive != table.DataSet.CaseSensitive) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if (table.Locale.ToString() != table.DataSet.Locale.ToString()) {
                    this.Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }

            protected StorageDataTable(SerializationInfo info, StreamingContext context) : base(info, context) {
                this.InitVars();
            }

            public DataColumn StoIDColumn { get { return this.columnStoID; } }
            public DataColumn StoCodeColumn { get { return this.columnStoCode; } }
            public DataColumn StoNameColumn { get { return this.columnStoName; } }
            public DataColumn IsVisibleColumn { get { return this.columnIsVisible; } }
            public DataColumn IsSelectedColumn { get { return this.columnIsSelected; } }

            [Browsable(false)]
            public int Count {
                get { return this.Rows.Count; }
            }

            public StorageRow this[int index] {
                get { return (StorageRow)this.Rows[index]; }
            }

            public event StorageRowChangeEventHandler StorageRowChanging;
            public event StorageRowChangeEventHandler StorageRowChanged;
            public event StorageRowChangeEventHandler StorageRowDeleting;
            public event StorageRowChangeEventHandler StorageRowDeleted;

            public void AddStorageRow(StorageRow row) {
                this.Rows.Add(row);
            }

            public StorageRow AddStorageRow(int StoID, string StoCode, string StoName, bool IsVisible, bool IsSelected) {
                StorageRow row = (StorageRow)this.NewRow();
                row.ItemArray = new object[] { StoID, StoCode, StoName, IsVisible, IsSelected };
                this.Rows.Add(row);
                return row;
            }

            public StorageRow FindByStoID(int StoID) {
                return (StorageRow)this.Rows.Find(new object[] { StoID });
            }

            public override DataTable Clone() {
                StorageDataTable cln = (StorageDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance() {
                return new StorageDataTable();
            }

            internal void InitVars() {
                this.columnStoID = this.Columns["StoID"];
                this.columnStoCode = this.Columns["StoCode"];
                this.columnStoName = this.Columns["StoName"];
                this.columnIsVisible = this.Columns["IsVisible"];
                this.columnIsSelected = this.Columns["IsSelected"];
            }

            private void InitClass() {
                this.columnStoID = new DataColumn("StoID", typeof(int), null, MappingType.Element);
                this.Columns.Add(this.columnStoID);
                this.columnStoCode = new DataColumn("StoCode", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnStoCode);
                this.columnStoName = new DataColumn("StoName", typeof(string), null, MappingType.Element);
                this.Columns.Add(this.columnStoName);
                this.columnIsVisible = new DataColumn("IsVisible", typeof(bool), null, MappingType.Element);
                this.Columns.Add(this.columnIsVisible);
                this.columnIsSelected = new DataColumn("IsSelected", typeof(bool), null, MappingType.Element);
                this.Columns.Add(this.columnIsSelected);
                this.Constraints.Add(new UniqueConstraint("Constraint1", new DataColumn[] { this.columnStoID }, true));
                this.columnStoID.AllowDBNull = false;
                this.columnStoID.Unique = true;
                this.columnStoCode.AllowDBNull = false;
                this.columnStoCode.MaxLength = 32;
                this.columnStoName.AllowDBNull = false;
                this.columnStoName.MaxLength = 64;
                this.columnIsVisible.AllowDBNull = false;
                this.columnIsVisible.Caption = "IsSelected";
                this.columnIsVisible.DefaultValue = true;
                this.columnIsSelected.AllowDBNull = false;
                this.columnIsSelected.DefaultValue = false;
            }

            public StorageRow NewStorageRow() {
                return (StorageRow)this.NewRow();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) {
                return new StorageRow(builder);
            }

            protected override Type GetRowType() {
                return typeof(StorageRow);
            }

            protected override void OnRowChanged(DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if (this.StorageRowChanged != null) {
                    this.StorageRowChanged(this, new StorageRowChangeEvent((StorageRow)e.Row, e.Action));
                }
            }

            protected override void OnRowChanging(DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if (this.StorageRowChanging != null) {
                    this.StorageRowChanging(this, new StorageRowChangeEvent((StorageRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleted(DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if (this.StorageRowDeleted != null) {
                    this.StorageRowDeleted(this, new StorageRowChangeEvent((StorageRow)e.Row, e.Action));
                }
            }

            protected override void OnRowDeleting(DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if (this.StorageRowDeleting != null) {
                    this.StorageRowDeleting(this, new StorageRowChangeEvent((StorageRow)e.Row, e.Action));
                }
            }

            public void RemoveStorageRow(StorageRow row) {
                this.Rows.Remove(row);
            }

            public static XmlSchemaComplexType GetTypedTableSchema(XmlSchemaSet xs) {
                return DSF001.GetTableSchema(xs, "StorageDataTable");
            }
        }
        #endregion StorageDataTable

        #region Rows
        public class BRT_DiscountAdjSheetRow : DataRow {
            private BRT_DiscountAdjSheetDataTable tableBRT_DiscountAdjSheet;

            internal BRT_DiscountAdjSheetRow(DataRowBuilder rb) : base(rb) {
                this.tableBRT_DiscountAdjSheet = (BRT_DiscountAdjSheetDataTable)this.Table;
            }

            public int SheetID {
                get { return (int)this[this.tableBRT_DiscountAdjSheet.SheetIDColumn]; }
                set { this[this.tableBRT_DiscountAdjSheet.SheetIDColumn] = value; }
            }

            public string SheetCode {
                get { return (string)this[this.tableBRT_DiscountAdjSheet.SheetCodeColumn]; }
                set { this[this.tableBRT_DiscountAdjSheet.SheetCodeColumn] = value; }
            }

            public DateTime SheetDate {
                get { return (DateTime)this[this.tableBRT_DiscountAdjSheet.SheetDateColumn]; }
                set { this[this.tableBRT_DiscountAdjSheet.SheetDateColumn] = value; }
            }

            public DateTime AccDate {
                get {
                    try {
                        return (DateTime)this[this.tableBRT_DiscountAdjSheet.AccDateColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AccDate' in table 'BRT_DiscountAdjSheet' is DBNull.", e);
                    }
                }
                set { this[this.tableBRT_DiscountAdjSheet.AccDateColumn] = value; }
            }

            public int MakerID {
                get { return (int)this[this.tableBRT_DiscountAdjSheet.MakerIDColumn]; }
                set { this[this.tableBRT_DiscountAdjSheet.MakerIDColumn] = value; }
            }

            public string MakerName {
                get {
                    try {
                        return (string)this[this.tableBRT_DiscountAdjSheet.MakerNameColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'MakerName' in table 'BRT_DiscountAdjSheet' is DBNull.", e);
                    }
                }
                set { this[this.tableBRT_DiscountAdjSheet.MakerNameColumn] = value; }
            }

            public int AuditorID {
                get {
                    try {
                        return (int)this[this.tableBRT_DiscountAdjSheet.AuditorIDColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AuditorID' in table 'BRT_DiscountAdjSheet' is DBNull.", e);
                    }
                }
                set { this[this.tableBRT_DiscountAdjSheet.AuditorIDColumn] = value; }
            }

            public string AuditorName {
                get {
                    try {
                        return (string)this[this.tableBRT_DiscountAdjSheet.AuditorNameColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'AuditorName' in table 'BRT_DiscountAdjSheet' is DBNull.", e);
                    }
                }
                set { this[this.tableBRT_DiscountAdjSheet.AuditorNameColumn] = value; }
            }

            public int SheetLocID {
                get { return (int)this[this.tableBRT_DiscountAdjSheet.SheetLocIDColumn]; }
                set { this[this.tableBRT_DiscountAdjSheet.SheetLocIDColumn] = value; }
            }

            public int StatusID {
                get { return (int)this[this.tableBRT_DiscountAdjSheet.StatusIDColumn]; }
                set { this[this.tableBRT_DiscountAdjSheet.StatusIDColumn] = value; }
            }

            public DateTime BeginDate {
                get { return (DateTime)this[this.tableBRT_DiscountAdjSheet.BeginDateColumn]; }
                set { this[this.tableBRT_DiscountAdjSheet.BeginDateColumn] = value; }
            }

            public DateTime EndDate {
                get { return (DateTime)this[this.tableBRT_DiscountAdjSheet.EndDateColumn]; }
                set { this[this.tableBRT_DiscountAdjSheet.EndDateColumn] = value; }
            }

            public string Description {
                get {
                    try {
                        return (string)this[this.tableBRT_DiscountAdjSheet.DescriptionColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Description' in table 'BRT_DiscountAdjSheet' is DBNull.", e);
                    }
                }
                set { this[this.tableBRT_DiscountAdjSheet.DescriptionColumn] = value; }
            }

            public int PrintCount {
                get {
                    try {
                        return (int)this[this.tableBRT_DiscountAdjSheet.PrintCountColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'PrintCount' in table 'BRT_DiscountAdjSheet' is DBNull.", e);
                    }
                }
                set { this[this.tableBRT_DiscountAdjSheet.PrintCountColumn] = value; }
            }

            public string Remark {
                get {
                    try {
                        return (string)this[this.tableBRT_DiscountAdjSheet.RemarkColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Remark' in table 'BRT_DiscountAdjSheet' is DBNull.", e);
                    }
                }
                set { this[this.tableBRT_DiscountAdjSheet.RemarkColumn] = value; }
            }

            public bool IsAccDateNull() {
                return this.IsNull(this.tableBRT_DiscountAdjSheet.AccDateColumn);
            }

            public void SetAccDateNull() {
                this[this.tableBRT_DiscountAdjSheet.AccDateColumn] = Convert.DBNull;
            }

            public bool IsMakerNameNull() {
                return this.IsNull(this.tableBRT_DiscountAdjSheet.MakerNameColumn);
            }

            public void SetMakerNameNull() {
                this[this.tableBRT_DiscountAdjSheet.MakerNameColumn] = Convert.DBNull;
            }

            public bool IsAuditorIDNull() {
                return this.IsNull(this.tableBRT_DiscountAdjSheet.AuditorIDColumn);
            }

            public void SetAuditorIDNull() {
                this[this.tableBRT_DiscountAdjSheet.AuditorIDColumn] = Convert.DBNull;
            }

            public bool IsAuditorNameNull() {
                return this.IsNull(this.tableBRT_DiscountAdjSheet.AuditorNameColumn);
            }

            public void SetAuditorNameNull() {
                this[this.tableBRT_DiscountAdjSheet.AuditorNameColumn] = Convert.DBNull;
            }

            public bool IsDescriptionNull() {
                return this.IsNull(this.tableBRT_DiscountAdjSheet.DescriptionColumn);
            }

            public void SetDescriptionNull() {
                this[this.tableBRT_DiscountAdjSheet.DescriptionColumn] = Convert.DBNull;
            }

            public bool IsPrintCountNull() {
                return this.IsNull(this.tableBRT_DiscountAdjSheet.PrintCountColumn);
            }

            public void SetPrintCountNull() {
                this[this.tableBRT_DiscountAdjSheet.PrintCountColumn] = Convert.DBNull;
            }

            public bool IsRemarkNull() {
                return this.IsNull(this.tableBRT_DiscountAdjSheet.RemarkColumn);
            }

            public void SetRemarkNull() {
                this[this.tableBRT_DiscountAdjSheet.RemarkColumn] = Convert.DBNull;
            }

            public BRT_DiscountAdjDetailRow[] GetBRT_DiscountAdjDetailRows() {
                if (this.Table.ChildRelations["FK_BRT_DAS_REFERENCE_BRT_DAD"] == null) {
                    return new BRT_DiscountAdjDetailRow[0];
                }
                return (BRT_DiscountAdjDetailRow[])this.GetChildRows(this.Table.ChildRelations["FK_BRT_DAS_REFERENCE_BRT_DAD"]);
            }

            public BRR_DisAdjStorageRow[] GetBRR_DisAdjStorageRows() {
                if (this.Table.ChildRelations["FK_BRR_DASSTO_REFERENCE_BRT_DAS"] == null) {
                    return new BRR_DisAdjStorageRow[0];
                }
                return (BRR_DisAdjStorageRow[])this.GetChildRows(this.Table.ChildRelations["FK_BRR_DASSTO_REFERENCE_BRT_DAS"]);
            }
        }

        public class BRT_DiscountAdjDetailRow : DataRow {
            private BRT_DiscountAdjDetailDataTable tableBRT_DiscountAdjDetail;

            internal BRT_DiscountAdjDetailRow(DataRowBuilder rb) : base(rb) {
                this.tableBRT_DiscountAdjDetail = (BRT_DiscountAdjDetailDataTable)this.Table;
            }

            public int DetailID {
                get { return (int)this[this.tableBRT_DiscountAdjDetail.DetailIDColumn]; }
                set { this[this.tableBRT_DiscountAdjDetail.DetailIDColumn] = value; }
            }

            public int SheetID {
                get { return (int)this[this.tableBRT_DiscountAdjDetail.SheetIDColumn]; }
                set { this[this.tableBRT_DiscountAdjDetail.SheetIDColumn] = value; }
            }

            public int GCodeID {
                get { return (int)this[this.tableBRT_DiscountAdjDetail.GCodeIDColumn]; }
                set { this[this.tableBRT_DiscountAdjDetail.GCodeIDColumn] = value; }
            }

            public decimal Price {
                get { return (decimal)this[this.tableBRT_DiscountAdjDetail.PriceColumn]; }
                set { this[this.tableBRT_DiscountAdjDetail.PriceColumn] = value; }
            }

            public decimal RefPrice {
                get { return (decimal)this[this.tableBRT_DiscountAdjDetail.RefPriceColumn]; }
                set { this[this.tableBRT_DiscountAdjDetail.RefPriceColumn] = value; }
            }

            public string Unit {
                get {
                    try {
                        return (string)this[this.tableBRT_DiscountAdjDetail.UnitColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'Unit' in table 'BRT_DiscountAdjDetail' is DBNull.", e);
                    }
                }
                set { this[this.tableBRT_DiscountAdjDetail.UnitColumn] = value; }
            }

            public string SizeName {
                get {
                    try {
                        return (string)this[this.tableBRT_DiscountAdjDetail.SizeNameColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'SizeName' in table 'BRT_DiscountAdjDetail' is DBNull.", e);
                    }
                }
                set { this[this.tableBRT_DiscountAdjDetail.SizeNameColumn] = value; }
            }

            public string GoodsCode {
                get {
                    try {
                        return (string)this[this.tableBRT_DiscountAdjDetail.GoodsCodeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'GoodsCode' in table 'BRT_DiscountAdjDetail' is DBNull.", e);
                    }
                }
                set { this[this.tableBRT_DiscountAdjDetail.GoodsCodeColumn] = value; }
            }

            public string GoodsName {
                get {
                    try {
                        return (string)this[this.tableBRT_DiscountAdjDetail.GoodsNameColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'GoodsName' in table 'BRT_DiscountAdjDetail' is DBNull.", e);
                    }
                }
                set { this[this.tableBRT_DiscountAdjDetail.GoodsNameColumn] = value; }
            }

            public string GCodeCode {
                get {
                    try {
                        return (string)this[this.tableBRT_DiscountAdjDetail.GCodeCodeColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'GCodeCode' in table 'BRT_DiscountAdjDetail' is DBNull.", e);
                    }
                }
                set { this[this.tableBRT_DiscountAdjDetail.GCodeCodeColumn] = value; }
            }

            public short ShowOrder {
                get {
                    try {
                        return (short)this[this.tableBRT_DiscountAdjDetail.ShowOrderColumn];
                    }
                    catch (InvalidCastException e) {
                        throw new StrongTypingException("The value for column 'ShowOrder' in table 'BRT_DiscountAdjDetail' is DBNull.", e);
                    }
                }
                set { this[this.tableBRT_DiscountAdjDetail.ShowOrderColumn] = value; }
            }

            public BRT_DiscountAdjSheetRow BRT_DiscountAdjSheetRow {
                get { return (BRT_DiscountAdjSheetRow)this.GetParentRow(this.Table.ParentRelations["FK_BRT_DAS_REFERENCE_BRT_DAD"]); }
                set { this.SetParentRow(value, this.Table.ParentRelations["FK_BRT_DAS_REFERENCE_BRT_DAD"]); }
            }

            public bool IsUnitNull() {
                return this.IsNull(this.tableBRT_DiscountAdjDetail.UnitColumn);
            }

            public void SetUnitNull() {
                this[this.tableBRT_DiscountAdjDetail.UnitColumn] = Convert.DBNull;
            }

            public bool IsSizeNameNull() {
                return this.IsNull(this.tableBRT_DiscountAdjDetail.SizeNameColumn);
            }

            public void SetSizeNameNull() {
                this[this.tableBRT_DiscountAdjDetail.SizeNameColumn] = Convert.DBNull;
            }

            public bool IsGoodsCodeNull() {
                return this.IsNull(this.tableBRT_DiscountAdjDetail.GoodsCodeColumn);
            }

            public void SetGoodsCodeNull() {
                this[this.tableBRT_DiscountAdjDetail.GoodsCodeColumn] = Convert.DBNull;
            }

            public bool IsGoodsNameNull() {
                return this.IsNull(this.tableBRT_DiscountAdjDetail.GoodsNameColumn);
            }

            public void SetGoodsNameNull() {
                this[this.tableBRT_DiscountAdjDetail.GoodsNameColumn] = Convert.DBNull;
            }

            public bool IsGCodeCodeNull() {
                return this.IsNull(this.tableBRT_DiscountAdjDetail.GCodeCodeColumn);
            }

            public void SetGCodeCodeNull() {
                this[this.tableBRT_DiscountAdjDetail.GCodeCodeColumn] = Convert.DBNull;
            }

            public bool IsShowOrderNull() {
                return this.IsNull(this.tableBRT_DiscountAdjDetail.ShowOrderColumn);
            }

            public void SetShowOrderNull() {
                this[this.tableBRT_DiscountAdjDetail.ShowOrderColumn] = Convert.DBNull;
            }
        }

        public class BRR_DisAdjStorageRow : DataRow {
            private BRR_DisAdjStorageDataTable tableBRR_DisAdjStorage;

            internal BRR_DisAdjStorageRow(DataRowBuilder rb) : base(rb) {
                this.tableBRR_DisAdjStorage = (BRR_DisAdjStorageDataTable)this.Table;
            }

            public int SheetID {
                get { return (int)this[this.tableBRR_DisAdjStorage.SheetIDColumn]; }
                set { this[this.tableBRR_DisAdjStorage.SheetIDColumn] = value; }
            }

            public int StoID {
                get { return (int)this[this.tableBRR_DisAdjStorage.StoIDColumn]; }
                set { this[this.tableBRR_DisAdjStorage.StoIDColumn] = value; }
            }

            public BRT_DiscountAdjSheetRow BRT_DiscountAdjSheetRow {
                get { return (BRT_DiscountAdjSheetRow)this.GetParentRow(this.Table.ParentRelations["FK_BRR_DASSTO_REFERENCE_BRT_DAS"]); }
                set { this.SetParentRow(value, this.Table.ParentRelations["FK_BRR_DASSTO_REFERENCE_BRT_DAS"]); }
            }
        }

        public class StorageRow : DataRow {
            private StorageDataTable tableStorage;

            internal StorageRow(DataRowBuilder rb) : base(rb) {
                this.tableStorage = (StorageDataTable)this.Table;
            }

            public int StoID {
                get { return (int)this[this.tableStorage.StoIDColumn]; }
                set { this[this.tableStorage.StoIDColumn] = value; }
            }

            public string StoCode {
                get { return (string)this[this.tableStorage.StoCodeColumn]; }
                set { this[this.tableStorage.StoCodeColumn] = value; }
            }

            public string StoName {
                get { return (string)this[this.tableStorage.StoNameColumn]; }
                set { this[this.tableStorage.StoNameColumn] = value; }
            }

            public bool IsVisible {
                get { return (bool)this[this.tableStorage.IsVisibleColumn]; }
                set { this[this.tableStorage.IsVisibleColumn] = value; }
            }

            public bool IsSelected {
                get { return (bool)this[this.tableStorage.IsSelectedColumn]; }
                set { this[this.tableStorage.IsSelectedColumn] = value; }
            }
        }
        #endregion Rows

        #region Row change events
        public class BRT_DiscountAdjSheetRowChangeEvent : EventArgs {
            private BRT_DiscountAdjSheetRow eventRow;
            private DataRowAction eventAction;

            public BRT_DiscountAdjSheetRowChangeEvent(BRT_DiscountAdjSheetRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public BRT_DiscountAdjSheetRow Row {
                get { return this.eventRow; }
            }

            public DataRowAction Action {
                get { return this.eventAction; }
            }
        }

        public class BRT_DiscountAdjDetailRowChangeEvent : EventArgs {
            private BRT_DiscountAdjDetailRow eventRow;
            private DataRowAction eventAction;

            public BRT_DiscountAdjDetailRowChangeEvent(BRT_DiscountAdjDetailRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public BRT_DiscountAdjDetailRow Row {
                get { return this.eventRow; }
            }

            public DataRowAction Action {
                get { return this.eventAction; }
            }
        }

        public class BRR_DisAdjStorageRowChangeEvent : EventArgs {
            private BRR_DisAdjStorageRow eventRow;
            private DataRowAction eventAction;

            public BRR_DisAdjStorageRowChangeEvent(BRR_DisAdjStorageRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public BRR_DisAdjStorageRow Row {
                get { return this.eventRow; }
            }

            public DataRowAction Action {
                get { return this.eventAction; }
            }
        }

        public class StorageRowChangeEvent : EventArgs {
            private StorageRow eventRow;
            private DataRowAction eventAction;

            public StorageRowChangeEvent(StorageRow row, DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public StorageRow Row {
                get { return this.eventRow; }
            }

            public DataRowAction Action {
                get { return this.eventAction; }
            }
        }
        #endregion Row change events
    }
}
