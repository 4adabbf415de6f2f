namespace Elsanex.ALNOVIK.CrystalReports {
    using System;
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("dsForReports")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class dsForReports : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class c_asnadDataTable : global::System.Data.TypedTableBase<c_asnadRow> {
            
            private global::System.Data.DataColumn columnAtlass;
            
            private global::System.Data.DataColumn columnAmaliat;
            
            private global::System.Data.DataColumn columnDat_0;
            
            private global::System.Data.DataColumn columnDat_1;
            
            private global::System.Data.DataColumn columnDat_2;
            
            private global::System.Data.DataColumn columnDat_3;
            
            private global::System.Data.DataColumn columnSh_san;
            
            private global::System.Data.DataColumn columnc_hes;
            
            private global::System.Data.DataColumn columnN_hes;
            
            private global::System.Data.DataColumn columnSharh;
            
            private global::System.Data.DataColumn columnBed;
            
            private global::System.Data.DataColumn columnBes;
            
            private global::System.Data.DataColumn columnSan_1;
            
            private global::System.Data.DataColumn columnSan_2;

            private c_asnadRowChangeEventHandler c_asnadRowChangingEvent;

            private c_asnadRowChangeEventHandler c_asnadRowChangedEvent;

            private c_asnadRowChangeEventHandler c_asnadRowDeletingEvent;

            private c_asnadRowChangeEventHandler c_asnadRowDeletedEvent;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columnAtlass = new global::System.Data.DataColumn("Atlass", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAtlass);
                this.columnAmaliat = new global::System.Data.DataColumn("Amaliat", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAmaliat);
                this.columnDat_0 = new global::System.Data.DataColumn("Dat_0", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDat_0);
                this.columnDat_1 = new global::System.Data.DataColumn("Dat_1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDat_1);
                this.columnDat_2 = new global::System.Data.DataColumn("Dat_2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDat_2);
                this.columnDat_3 = new global::System.Data.DataColumn("Dat_3", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDat_3);
                this.columnSh_san = new global::System.Data.DataColumn("Sh_san", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSh_san);
                this.columnc_hes = new global::System.Data.DataColumn("c_hes", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnc_hes);
                this.columnN_hes = new global::System.Data.DataColumn("N_hes", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnN_hes);
                this.columnSharh = new global::System.Data.DataColumn("Sharh", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSharh);
                this.columnBed = new global::System.Data.DataColumn("Bed", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBed);
                this.columnBes = new global::System.Data.DataColumn("Bes", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnBes);
                this.columnSan_1 = new global::System.Data.DataColumn("San_1", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSan_1);
                this.columnSan_2 = new global::System.Data.DataColumn("San_2", typeof(long), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSan_2);
                this.columnAtlass.AllowDBNull = false;
                this.columnAtlass.MaxLength = 50;
                this.columnAmaliat.AllowDBNull = false;
                this.columnAmaliat.MaxLength = 50;
                this.columnDat_0.AllowDBNull = false;
                this.columnDat_0.MaxLength = 10;
                this.columnDat_1.AllowDBNull = false;
                this.columnDat_1.MaxLength = 10;
                this.columnDat_2.AllowDBNull = false;
                this.columnDat_2.MaxLength = 10;
                this.columnDat_3.AllowDBNull = false;
                this.columnDat_3.MaxLength = 10;
                this.columnSh_san.AllowDBNull = false;
                this.columnc_hes.AllowDBNull = false;
                this.columnN_hes.AllowDBNull = false;
                this.columnN_hes.MaxLength = 50;
                this.columnSharh.AllowDBNull = false;
                this.columnSharh.MaxLength = 50;
                this.columnBed.AllowDBNull = false;
                this.columnBes.AllowDBNull = false;
                this.columnSan_1.AllowDBNull = false;
                this.columnSan_2.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                dsForReports ds = new dsForReports();
                global::System.Xml.Schema.XmlSchemaAny anySchema = new global::System.Xml.Schema.XmlSchemaAny();
                anySchema.Namespace = "http://www.w3.org/2001/XMLSchema";
                anySchema.MinOccurs = 0m;
                anySchema.MaxOccurs = decimal.MaxValue;
                anySchema.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(anySchema);
                global::System.Xml.Schema.XmlSchemaAny anyDiffgram = new global::System.Xml.Schema.XmlSchemaAny();
                anyDiffgram.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                anyDiffgram.MinOccurs = 1m;
                anyDiffgram.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(anyDiffgram);
                global::System.Xml.Schema.XmlSchemaAttribute namespaceAttribute = new global::System.Xml.Schema.XmlSchemaAttribute();
                namespaceAttribute.Name = "namespace";
                namespaceAttribute.FixedValue = ds.Namespace;
                type.Attributes.Add(namespaceAttribute);
                global::System.Xml.Schema.XmlSchemaAttribute tableTypeAttribute = new global::System.Xml.Schema.XmlSchemaAttribute();
                tableTypeAttribute.Name = "tableTypeName";
                tableTypeAttribute.FixedValue = "c_asnadDataTable";
                type.Attributes.Add(tableTypeAttribute);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    using (global::System.IO.MemoryStream dsStream = new global::System.IO.MemoryStream())
                    using (global::System.IO.MemoryStream otherStream = new global::System.IO.MemoryStream()) {
                        dsSchema.Write(dsStream);
                        foreach (global::System.Xml.Schema.XmlSchema schema in xs.Schemas(dsSchema.TargetNamespace)) {
                            otherStream.SetLength(0);
                            schema.Write(otherStream);
                            if (dsStream.Length == otherStream.Length) {
                                dsStream.Position = 0;
                                otherStream.Position = 0;
                                while (dsStream.Position != dsStream.Length
                                            && dsStream.ReadByte() == otherStream.ReadByte()) {
                                }
                                if (dsStream.Position == dsStream.Length) {
                                    return type;
                                }
                            }
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
    }
}
