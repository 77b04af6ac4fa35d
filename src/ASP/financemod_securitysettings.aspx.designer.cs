namespace ASP {
    
    
    [System.Runtime.CompilerServices.CompilerGlobalScope]
    public partial class financemod_securitysettings_aspx : SecuritySettings, System.Web.IHttpHandler {

        private System.Web.UI.WebControls.TextBox __BuildControltxtItCalPk() {
            System.Web.UI.WebControls.TextBox ctrl = new System.Web.UI.WebControls.TextBox();
            this.txtItCalPk = ctrl;
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "txtItCalPk";
            ctrl.Visible = true;
            return ctrl;
        }
        
        private System.Web.UI.WebControls.Button __BuildControlbtnview() {
            System.Web.UI.WebControls.Button ctrl = new System.Web.UI.WebControls.Button();
            this.btnview = ctrl;
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "btnview";
            ctrl.Visible = false;
            ctrl.Text = "View";
            ctrl.CssClass = "textbox textbox1 btn2";
            ctrl.Click += new System.EventHandler(this.btnview_click);
            return ctrl;
        }
        
        private System.Web.UI.WebControls.Label __BuildControl__control325() {
            System.Web.UI.WebControls.Label __ctrl = new System.Web.UI.WebControls.Label();
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "lbl_sno";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control325);
            return __ctrl;
        }
        
        public void __DataBinding__control325(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label __ctrl = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.IDataItemContainer Container = ((System.Web.UI.IDataItemContainer)(__ctrl.BindingContainer));
            __ctrl.Text = System.Convert.ToString(this.Eval("sno"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        private System.Web.UI.WebControls.Label __BuildControl__control326() {
            System.Web.UI.WebControls.Label __ctrl = new System.Web.UI.WebControls.Label();
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "lbl_itCalPk";
            __ctrl.Visible = false;
            __ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control326);
            return __ctrl;
        }
        
        public void __DataBinding__control326(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label __ctrl = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.IDataItemContainer Container = ((System.Web.UI.IDataItemContainer)(__ctrl.BindingContainer));
            __ctrl.Text = System.Convert.ToString(this.Eval("itCalculationPK"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        private void __BuildControl__control324(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                            <center>\r\n                                                                "));
            System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControl__control325();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                                "));
            System.Web.UI.WebControls.Label __ctrl2 = this.__BuildControl__control326();
            __parser.AddParsedSubObject(__ctrl2);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                            </center>\r\n                                                        "));
        }
        
        private void __BuildControl__control327(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
        }
        
        private System.Web.UI.WebControls.TemplateField __BuildControl__control323() {
            System.Web.UI.WebControls.TemplateField __ctrl = new System.Web.UI.WebControls.TemplateField();
            __ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control324), null);
            __ctrl.HeaderText = "S.No";
            __ctrl.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(12, 166, 202);
            __ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.HeaderStyle.Width = System.Web.UI.WebControls.Unit.Empty;
            this.__BuildControl__control327(__ctrl.ItemStyle);
            return __ctrl;
        }
        
        private System.Web.UI.WebControls.Label __BuildControl__control330() {
            System.Web.UI.WebControls.Label __ctrl = new System.Web.UI.WebControls.Label();
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "lbl_frmamnt";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control330);
            return __ctrl;
        }
        
        public void __DataBinding__control330(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label __ctrl = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.IDataItemContainer Container = ((System.Web.UI.IDataItemContainer)(__ctrl.BindingContainer));
            __ctrl.Text = System.Convert.ToString(this.Eval("itfrmamnt"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        private void __BuildControl__control329(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                            <center>\r\n                                                                "));
            System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControl__control330();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                            </center>\r\n                                                        "));
        }
        
        private void __BuildControl__control331(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
        }
        
        private System.Web.UI.WebControls.TemplateField __BuildControl__control328() {
            System.Web.UI.WebControls.TemplateField __ctrl = new System.Web.UI.WebControls.TemplateField();
            __ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control329), null);
            __ctrl.HeaderText = "From Range";
            __ctrl.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(12, 166, 202);
            __ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.HeaderStyle.Width = System.Web.UI.WebControls.Unit.Empty;
            this.__BuildControl__control331(__ctrl.ItemStyle);
            return __ctrl;
        }
        
        private System.Web.UI.WebControls.Label __BuildControl__control334() {
            System.Web.UI.WebControls.Label __ctrl = new System.Web.UI.WebControls.Label();
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "lbl_toamnt";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control334);
            return __ctrl;
        }
        
        public void __DataBinding__control334(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label __ctrl = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.IDataItemContainer Container = ((System.Web.UI.IDataItemContainer)(__ctrl.BindingContainer));
            __ctrl.Text = System.Convert.ToString(this.Eval("ittoamnt"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        private void __BuildControl__control333(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                            <center>\r\n                                                                "));
            System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControl__control334();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                            </center>\r\n                                                        "));
        }
        
        private void __BuildControl__control335(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
        }
        
        private System.Web.UI.WebControls.TemplateField __BuildControl__control332() {
            System.Web.UI.WebControls.TemplateField __ctrl = new System.Web.UI.WebControls.TemplateField();
            __ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control333), null);
            __ctrl.HeaderText = "To Range";
            __ctrl.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(12, 166, 202);
            __ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.HeaderStyle.Width = System.Web.UI.WebControls.Unit.Empty;
            this.__BuildControl__control335(__ctrl.ItemStyle);
            return __ctrl;
        }
        
        private System.Web.UI.WebControls.Label __BuildControl__control338() {
            System.Web.UI.WebControls.Label __ctrl = new System.Web.UI.WebControls.Label();
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "lbl_itmode";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control338);
            return __ctrl;
        }
        
        public void __DataBinding__control338(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label __ctrl = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.IDataItemContainer Container = ((System.Web.UI.IDataItemContainer)(__ctrl.BindingContainer));
            __ctrl.Text = System.Convert.ToString(this.Eval("itmode"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        private void __BuildControl__control337(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                            <center>\r\n                                                                "));
            System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControl__control338();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                            </center>\r\n                                                        "));
        }
        
        private void __BuildControl__control339(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
        }
        
        private System.Web.UI.WebControls.TemplateField __BuildControl__control336() {
            System.Web.UI.WebControls.TemplateField __ctrl = new System.Web.UI.WebControls.TemplateField();
            __ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control337), null);
            __ctrl.HeaderText = "Mode";
            __ctrl.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(12, 166, 202);
            __ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.HeaderStyle.Width = System.Web.UI.WebControls.Unit.Empty;
            this.__BuildControl__control339(__ctrl.ItemStyle);
            return __ctrl;
        }
        
        private System.Web.UI.WebControls.Label __BuildControl__control342() {
            System.Web.UI.WebControls.Label __ctrl = new System.Web.UI.WebControls.Label();
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "lbl_itamntorper";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control342);
            return __ctrl;
        }
        
        public void __DataBinding__control342(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label __ctrl = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.IDataItemContainer Container = ((System.Web.UI.IDataItemContainer)(__ctrl.BindingContainer));
            __ctrl.Text = System.Convert.ToString(this.Eval("itamntorper"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        private void __BuildControl__control341(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                            <center>\r\n                                                                "));
            System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControl__control342();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                            </center>\r\n                                                        "));
        }
        
        private void __BuildControl__control343(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
        }
        
        private System.Web.UI.WebControls.TemplateField __BuildControl__control340() {
            System.Web.UI.WebControls.TemplateField __ctrl = new System.Web.UI.WebControls.TemplateField();
            __ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control341), null);
            __ctrl.HeaderText = "Amt/Per";
            __ctrl.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(12, 166, 202);
            __ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.HeaderStyle.Width = System.Web.UI.WebControls.Unit.Empty;
            this.__BuildControl__control343(__ctrl.ItemStyle);
            return __ctrl;
        }
        
        private System.Web.UI.WebControls.Label __BuildControl__control346() {
            System.Web.UI.WebControls.Label __ctrl = new System.Web.UI.WebControls.Label();
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "lbl_gender";
            __ctrl.DataBinding += new System.EventHandler(this.__DataBinding__control346);
            return __ctrl;
        }
        
        public void __DataBinding__control346(object sender, System.EventArgs e) {
            System.Web.UI.WebControls.Label __ctrl = ((System.Web.UI.WebControls.Label)(sender));
            System.Web.UI.IDataItemContainer Container = ((System.Web.UI.IDataItemContainer)(__ctrl.BindingContainer));
            __ctrl.Text = System.Convert.ToString(this.Eval("gender"), System.Globalization.CultureInfo.CurrentCulture);
        }
        
        private void __BuildControl__control345(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                            <center>\r\n                                                                "));
            System.Web.UI.WebControls.Label __ctrl1 = this.__BuildControl__control346();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                            </center>\r\n                                                        "));
        }
        
        private void __BuildControl__control347(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
        }
        
        private System.Web.UI.WebControls.TemplateField __BuildControl__control344() {
            System.Web.UI.WebControls.TemplateField __ctrl = new System.Web.UI.WebControls.TemplateField();
            __ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control345), null);
            __ctrl.HeaderText = "Gender";
            __ctrl.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(12, 166, 202);
            __ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.HeaderStyle.Width = System.Web.UI.WebControls.Unit.Empty;
            this.__BuildControl__control347(__ctrl.ItemStyle);
            return __ctrl;
        }
        
        private System.Web.UI.WebControls.Button __BuildControl__control350() {
            System.Web.UI.WebControls.Button __ctrl = new System.Web.UI.WebControls.Button();
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "btn_del";
            __ctrl.Text = "DELETE";
            __ctrl.Click += new System.EventHandler(this.btn_del_Click);
            return __ctrl;
        }
        
        private void __BuildControl__control349(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                            <center>\r\n                                                                "));
            System.Web.UI.WebControls.Button __ctrl1 = this.__BuildControl__control350();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                            </center>\r\n                                                        "));
        }
        
        private void __BuildControl__control351(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
        }
        
        private System.Web.UI.WebControls.TemplateField __BuildControl__control348() {
            System.Web.UI.WebControls.TemplateField __ctrl = new System.Web.UI.WebControls.TemplateField();
            __ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control349), null);
            __ctrl.HeaderText = "Delete";
            __ctrl.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(12, 166, 202);
            __ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.HeaderStyle.Width = System.Web.UI.WebControls.Unit.Empty;
            this.__BuildControl__control351(__ctrl.ItemStyle);
            return __ctrl;
        }
        
        private System.Web.UI.WebControls.Button __BuildControl__control354() {
            System.Web.UI.WebControls.Button __ctrl = new System.Web.UI.WebControls.Button();
            __ctrl.TemplateControl = this;
            __ctrl.ApplyStyleSheetSkin(this.Page);
            __ctrl.ID = "btn_update";
            __ctrl.Text = "Update";
            __ctrl.Click += new System.EventHandler(this.btn_update_Click);
            return __ctrl;
        }
        
        private void __BuildControl__control353(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                            <center>\r\n                                                                "));
            System.Web.UI.WebControls.Button __ctrl1 = this.__BuildControl__control354();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                                            </center>\r\n                                                        "));
        }
        
        private void __BuildControl__control355(System.Web.UI.WebControls.TableItemStyle __ctrl) {
            __ctrl.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
        }
        
        private System.Web.UI.WebControls.TemplateField __BuildControl__control352() {
            System.Web.UI.WebControls.TemplateField __ctrl = new System.Web.UI.WebControls.TemplateField();
            __ctrl.ItemTemplate = new System.Web.UI.CompiledBindableTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control353), null);
            __ctrl.HeaderText = "Update";
            __ctrl.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(12, 166, 202);
            __ctrl.HeaderStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
            __ctrl.HeaderStyle.Width = System.Web.UI.WebControls.Unit.Empty;
            this.__BuildControl__control355(__ctrl.ItemStyle);
            return __ctrl;
        }
        
        private void __BuildControl__control322(System.Web.UI.WebControls.DataControlFieldCollection __ctrl) {
            System.Web.UI.WebControls.TemplateField __field1 = this.__BuildControl__control323();
            __ctrl.Add(__field1);
            System.Web.UI.WebControls.TemplateField __field2 = this.__BuildControl__control328();
            __ctrl.Add(__field2);
            System.Web.UI.WebControls.TemplateField __field3 = this.__BuildControl__control332();
            __ctrl.Add(__field3);
            System.Web.UI.WebControls.TemplateField __field4 = this.__BuildControl__control336();
            __ctrl.Add(__field4);
            System.Web.UI.WebControls.TemplateField __field5 = this.__BuildControl__control340();
            __ctrl.Add(__field5);
            System.Web.UI.WebControls.TemplateField __field6 = this.__BuildControl__control344();
            __ctrl.Add(__field6);
            System.Web.UI.WebControls.TemplateField __field7 = this.__BuildControl__control348();
            __ctrl.Add(__field7);
            System.Web.UI.WebControls.TemplateField __field8 = this.__BuildControl__control352();
            __ctrl.Add(__field8);
        }
        
        private System.Web.UI.WebControls.GridView __BuildControlgrditset() {
            System.Web.UI.WebControls.GridView ctrl = new System.Web.UI.WebControls.GridView();
            this.grditset = ctrl;
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "grditset";
            ctrl.AutoGenerateColumns = false;
            ctrl.Visible = false;
            ctrl.GridLines = System.Web.UI.WebControls.GridLines.Both;
            this.__BuildControl__control322(ctrl.Columns);
            ctrl.RowDataBound += new System.Web.UI.WebControls.GridViewRowEventHandler(this.grditset_rowbound);
            ctrl.RowCommand += new System.Web.UI.WebControls.GridViewCommandEventHandler(this.grditset_rowcommand);
            return ctrl;
        }
        
        private System.Web.UI.WebControls.Button __BuildControlbtnsaveallitset() {
            System.Web.UI.WebControls.Button ctrl = new System.Web.UI.WebControls.Button();
            this.btnsaveallitset = ctrl;
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "btnsaveallitset";
            ctrl.Text = "Set IT Range Settings";
            ctrl.CssClass = "textbox textbox1 btn2";
            ctrl.Width = new System.Web.UI.WebControls.Unit(220D, System.Web.UI.WebControls.UnitType.Pixel);
            ctrl.Font.Bold = true;
            ctrl.Font.Size = System.Web.UI.WebControls.FontUnit.Medium;
            System.Web.UI.WebControls.FontInfo __fonttmp12 = ctrl.Font;
            string[] __fonttmp13 = new string[1];
            __fonttmp13[0] = "Book Antiqua";
            __fonttmp12.Names = __fonttmp13;
            ctrl.Click += new System.EventHandler(this.btnsaveallitset_Click);
            return ctrl;
        }
        
        private System.Web.UI.HtmlControls.HtmlGenericControl __BuildControldivgrditset() {
            System.Web.UI.HtmlControls.HtmlGenericControl ctrl = new System.Web.UI.HtmlControls.HtmlGenericControl("div");
            this.divgrditset = ctrl;
            ctrl.ID = "divgrditset";
            ctrl.Visible = false;
            ((System.Web.UI.IAttributeAccessor)(ctrl)).SetAttribute("style", "border: 2px solid indigo;\r\n                                    border-radius: 10px; height: 250px; margin-left: 27px; width: 600px;");
            System.Web.UI.IParserAccessor __parser = ((System.Web.UI.IParserAccessor)(ctrl));
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    <div style=\"height: 200px; overflow: auto;\">\r\n                                        <center>\r\n                                            "));
            System.Web.UI.WebControls.GridView __ctrl = this.__BuildControlgrditset();
            __parser.AddParsedSubObject(__ctrl);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                        </center>\r\n                                    </div>\r\n                                    <center>\r\n                                        "));
            System.Web.UI.WebControls.Button __ctrl1 = this.__BuildControlbtnsaveallitset();
            __parser.AddParsedSubObject(__ctrl1);
            __parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n                                    </center>\r\n                                "));
            return ctrl;
        }
        
        private System.Web.UI.WebControls.DropDownList __BuildControlddlfrommonthpt() {
            System.Web.UI.WebControls.DropDownList ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlfrommonthpt = ctrl;
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "ddlfrommonthpt";
            ctrl.CssClass = "textbox1 ddlheight";
            return ctrl;
        }
        
        private System.Web.UI.WebControls.DropDownList __BuildControlddlfromyearpt() {
            System.Web.UI.WebControls.DropDownList ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddlfromyearpt = ctrl;
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "ddlfromyearpt";
            ctrl.CssClass = "textbox1 ddlheight";
            return ctrl;
        }
        
        private System.Web.UI.WebControls.DropDownList __BuildControlddltomonthpt() {
            System.Web.UI.WebControls.DropDownList ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddltomonthpt = ctrl;
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "ddltomonthpt";
            ctrl.CssClass = "textbox1 ddlheight";
            return ctrl;
        }
        
        private System.Web.UI.WebControls.DropDownList __BuildControlddltoyearpt() {
            System.Web.UI.WebControls.DropDownList ctrl = new System.Web.UI.WebControls.DropDownList();
            this.ddltoyearpt = ctrl;
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "ddltoyearpt";
            ctrl.CssClass = "textbox1 ddlheight";
            return ctrl;
        }
        
        private System.Web.UI.WebControls.Button __BuildControlbtnsavept() {
            System.Web.UI.WebControls.Button ctrl = new System.Web.UI.WebControls.Button();
            this.btnsavept = ctrl;
            ctrl.ApplyStyleSheetSkin(this.Page);
            ctrl.ID = "btnsavept";
            ctrl.CssClass = "textbox textbox1 btn2";
            ctrl.Text = "Save";
            ctrl.Click += new System.EventHandler(this.btnsavept_click);
            return ctrl;
        }
    }
}
