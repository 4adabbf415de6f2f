#pragma warning disable 1591

namespace Elsanex {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("dsBimeh")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class dsBimeh : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public class dtBimehDataTable : global::System.Data.TypedTableBase<dtBimehRow> {
            
            private global::System.Data.DataColumn columncRadif;
            
            private global::System.Data.DataColumn columnDsw_id1;
            
            private global::System.Data.DataColumn columnDsw_fname;
            
            private global::System.Data.DataColumn columnDsw_lname;
            
            private global::System.Data.DataColumn columnDsw_idno;
            
            private global::System.Data.DataColumn columnDsw_dname;
            
            private global::System.Data.DataColumn columnDsw_job;
            
            private global::System.Data.DataColumn columnDsw_sex;
            
            private global::System.Data.DataColumn columnDsw_sex2;
            
            private global::System.Data.DataColumn columnDsw_nat;
            
            private global::System.Data.DataColumn columnDsw_natcod;
            
            private global::System.Data.DataColumn columnDsw_sdate;
            
            private global::System.Data.DataColumn columnDsw_edate;
            
            private global::System.Data.DataColumn columnDsw_dd;
            
            private global::System.Data.DataColumn columnDsw_rooz;
            
            private global::System.Data.DataColumn columnDsw_mah;
            
            private global::System.Data.DataColumn columnDsw_maz;
            
            private global::System.Data.DataColumn columnDsw_mash;
            
            private global::System.Data.DataColumn columnDsw_totl;
            
            private global::System.Data.DataColumn columnDsw_bime;
            
            private global::System.Data.DataColumn columnColumn21;
            
            private global::System.Data.DataColumn columnColumn22;
            
            private dtBimehRowChangeEventHandler dtBimehRowChangingHandler;
            
            private dtBimehRowChangeEventHandler dtBimehRowChangedHandler;
            
            private dtBimehRowChangeEventHandler dtBimehRowDeletingHandler;
            
            private dtBimehRowChangeEventHandler dtBimehRowDeletedHandler;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "4.0.0.0")]
            private void InitClass() {
                this.columncRadif = new global::System.Data.DataColumn("cRadif", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columncRadif);
                this.columnDsw_id1 = new global::System.Data.DataColumn("Dsw_id1", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDsw_id1);
                this.columnDsw_fname = new global::System.Data.DataColumn("Dsw_fname", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDsw_fname);
                this.columnDsw_lname = new global::System.Data.DataColumn("Dsw_lname", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDsw_lname);
                this.columnDsw_idno = new global::System.Data.DataColumn("Dsw_idno", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDsw_idno);
                this.columnDsw_dname = new global::System.Data.DataColumn("Dsw_dname", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDsw_dname);
                this.columnDsw_job = new global::System.Data.DataColumn("Dsw_job", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDsw_job);
                this.columnDsw_sex = new global::System.Data.DataColumn("Dsw_sex", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDsw_sex);
                this.columnDsw_sex2 = new global::System.Data.DataColumn("Dsw_sex2", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDsw_sex2);
                this.columnDsw_nat = new global::System.Data.DataColumn("Dsw_nat", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDsw_nat);
                this.columnDsw_natcod = new global::System.Data.DataColumn("Dsw_natcod", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDsw_natcod);
                this.columnDsw_sdate = new global::System.Data.DataColumn("Dsw_sdate", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDsw_sdate);
                this.columnDsw_edate = new global::System.Data.DataColumn("Dsw_edate", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDsw_edate);
                this.columnDsw_dd = new global::System.Data.DataColumn("Dsw_dd", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDsw_dd);
                this.columnDsw_rooz = new global::System.Data.DataColumn("Dsw_rooz", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDsw_rooz);
                this.columnDsw_mah = new global::System.Data.DataColumn("Dsw_mah", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDsw_mah);
                this.columnDsw_maz = new global::System.Data.DataColumn("Dsw_maz", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDsw_maz);
                this.columnDsw_mash = new global::System.Data.DataColumn("Dsw_mash", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDsw_mash);
                this.columnDsw_totl = new global::System.Data.DataColumn("Dsw_totl", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDsw_totl);
                this.columnDsw_bime = new global::System.Data.DataColumn("Dsw_bime", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDsw_bime);
                this.columnColumn21 = new global::System.Data.DataColumn("Column21", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn21);
                this.columnColumn22 = new global::System.Data.DataColumn("Column22", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnColumn22);
                this.columncRadif.ReadOnly = true;
                this.columnDsw_id1.ReadOnly = true;
                this.columnDsw_fname.ReadOnly = true;
                this.columnDsw_lname.ReadOnly = true;
                this.columnDsw_idno.ReadOnly = true;
                this.columnDsw_dname.ReadOnly = true;
                this.columnDsw_job.ReadOnly = true;
                this.columnDsw_sex.ReadOnly = true;
                this.columnDsw_sex2.ReadOnly = true;
                this.columnDsw_nat.ReadOnly = true;
                this.columnDsw_natcod.ReadOnly = true;
                this.columnDsw_sdate.ReadOnly = true;
                this.columnDsw_edate.ReadOnly = true;
                this.columnDsw_dd.ReadOnly = true;
                this.columnDsw_rooz.ReadOnly = true;
                this.columnDsw_mah.ReadOnly = true;
                this.columnDsw_maz.ReadOnly = true;
                this.columnDsw_mash.ReadOnly = true;
                this.columnDsw_totl.ReadOnly = true;
                this.columnDsw_bime.ReadOnly = true;
                this.columnColumn21.ReadOnly = true;
                this.columnColumn22.ReadOnly = true;
            }
        }
    }
}

#pragma warning restore 1591
