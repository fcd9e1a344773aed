namespace frmInterfaz
{
    partial class frmInterfazB
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInterfazB));
            this.txtRif = new Telerik.WinControls.UI.RadTextBox();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.txtMonto = new Telerik.WinControls.UI.RadTextBox();
            this.lblMonto = new Telerik.WinControls.UI.RadLabel();
            this.txtProceso = new Telerik.WinControls.UI.RadTextBox();
            this.lblProceso = new Telerik.WinControls.UI.RadLabel();
            this.lblBanco = new Telerik.WinControls.UI.RadLabel();
            this.cmbBanco = new Telerik.WinControls.UI.RadDropDownList();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnLimpiar = new Telerik.WinControls.UI.RadButton();
            this.btnProcesar = new Telerik.WinControls.UI.RadButton();
            this.btnSalir = new Telerik.WinControls.UI.RadButton();
            this.txtTelefono = new Telerik.WinControls.UI.RadTextBox();
            this.lblCelular = new Telerik.WinControls.UI.RadLabel();
            this.lblCelularEj = new Telerik.WinControls.UI.RadLabel();
            this.txtReferencia = new Telerik.WinControls.UI.RadTextBox();
            this.lblReferencia = new Telerik.WinControls.UI.RadLabel();
            this.lblFormCed = new Telerik.WinControls.UI.RadLabel();
            this.lblFecha = new Telerik.WinControls.UI.RadLabel();
            this.fechaDoc = new Telerik.WinControls.UI.RadDateTimePicker();
            this.visualStudio2012LightTheme1 = new Telerik.WinControls.Themes.VisualStudio2012LightTheme();
            this.lblProcesando = new Telerik.WinControls.UI.RadLabel();
            ((System.ComponentModel.ISupportInitialize)(this.txtRif)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMonto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProceso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProceso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLimpiar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcesar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSalir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelefono)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCelular)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCelularEj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReferencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFormCed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fechaDoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProcesando)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // txtRif
            // 
            this.txtRif.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRif.Location = new System.Drawing.Point(79, 23);
            this.txtRif.MaxLength = 10;
            this.txtRif.Name = "txtRif";
            this.txtRif.Size = new System.Drawing.Size(110, 24);
            this.txtRif.TabIndex = 0;
            this.txtRif.ThemeName = "VisualStudio2012Light";
            this.txtRif.TextChanged += new System.EventHandler(this.txtRif_TextChanged);
            this.txtRif.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRif_KeyPress);
            this.txtRif.Leave += new System.EventHandler(this.txtRif_Leave);
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel1.Location = new System.Drawing.Point(12, 24);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(63, 19);
            this.radLabel1.TabIndex = 2;
            this.radLabel1.Text = "Rif/Cédula";
            // 
            // txtMonto
            // 
            this.txtMonto.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMonto.Location = new System.Drawing.Point(79, 112);
            this.txtMonto.Name = "txtMonto";
            this.txtMonto.ReadOnly = true;
            this.txtMonto.Size = new System.Drawing.Size(110, 24);
            this.txtMonto.TabIndex = 4;
            this.txtMonto.TabStop = false;
            this.txtMonto.ThemeName = "VisualStudio2012Light";
            // 
            // lblMonto
            // 
            this.lblMonto.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMonto.Location = new System.Drawing.Point(12, 118);
            this.lblMonto.Name = "lblMonto";
            this.lblMonto.Size = new System.Drawing.Size(43, 19);
            this.lblMonto.TabIndex = 4;
            this.lblMonto.Text = "Monto";
            // 
            // txtProceso
            // 
            this.txtProceso.Enabled = false;
            this.txtProceso.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtProceso.Location = new System.Drawing.Point(79, 179);
            this.txtProceso.Name = "txtProceso";
            this.txtProceso.ReadOnly = true;
            this.txtProceso.Size = new System.Drawing.Size(110, 24);
            this.txtProceso.TabIndex = 5;
            this.txtProceso.TabStop = false;
            this.txtProceso.ThemeName = "VisualStudio2012Light";
            // 
            // lblProceso
            // 
            this.lblProceso.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProceso.Location = new System.Drawing.Point(12, 185);
            this.lblProceso.Name = "lblProceso";
            this.lblProceso.Size = new System.Drawing.Size(50, 19);
            this.lblProceso.TabIndex = 6;
            this.lblProceso.Text = "Proceso";
            this.lblProceso.ThemeName = "VisualStudio2012Light";
            // 
            // lblBanco
            // 
            this.lblBanco.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBanco.Location = new System.Drawing.Point(12, 88);
            this.lblBanco.Name = "lblBanco";
            this.lblBanco.Size = new System.Drawing.Size(40, 19);
            this.lblBanco.TabIndex = 8;
            this.lblBanco.Text = "Banco";
            // 
            // cmbBanco
            // 
            this.cmbBanco.AutoCompleteDisplayMember = null;
            this.cmbBanco.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbBanco.AutoCompleteValueMember = null;
            this.cmbBanco.AutoSize = false;
            this.cmbBanco.DropDownAnimationEnabled = true;
            this.cmbBanco.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBanco.Location = new System.Drawing.Point(79, 83);
            this.cmbBanco.Name = "cmbBanco";
            this.cmbBanco.Size = new System.Drawing.Size(280, 24);
            this.cmbBanco.TabIndex = 3;
            this.cmbBanco.Text = "<Seleccione>";
            this.cmbBanco.ThemeName = "VisualStudio2012Light";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // btnLimpiar
            // 
            this.btnLimpiar.Image = global::frmInterfaz.Properties.Resources.cancel_32;
            this.btnLimpiar.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLimpiar.Location = new System.Drawing.Point(157, 214);
            this.btnLimpiar.Name = "btnLimpiar";
            this.btnLimpiar.Size = new System.Drawing.Size(72, 39);
            this.btnLimpiar.TabIndex = 9;
            this.btnLimpiar.ThemeName = "VisualStudio2012Light";
            this.toolTip1.SetToolTip(this.btnLimpiar, "Limpiar");
            this.btnLimpiar.Click += new System.EventHandler(this.btnLimpiar_Click);
            // 
            // btnProcesar
            // 
            this.btnProcesar.Image = global::frmInterfaz.Properties.Resources.checkmark_32;
            this.btnProcesar.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnProcesar.Location = new System.Drawing.Point(79, 214);
            this.btnProcesar.Name = "btnProcesar";
            this.btnProcesar.Size = new System.Drawing.Size(72, 39);
            this.btnProcesar.TabIndex = 8;
            this.btnProcesar.ThemeName = "VisualStudio2012Light";
            this.toolTip1.SetToolTip(this.btnProcesar, "Aceptar");
            this.btnProcesar.Click += new System.EventHandler(this.btnProcesar_Click);
            // 
            // btnSalir
            // 
            this.btnSalir.Image = global::frmInterfaz.Properties.Resources.login_32;
            this.btnSalir.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSalir.Location = new System.Drawing.Point(235, 214);
            this.btnSalir.Name = "btnSalir";
            this.btnSalir.Size = new System.Drawing.Size(72, 39);
            this.btnSalir.TabIndex = 10;
            this.btnSalir.ThemeName = "VisualStudio2012Light";
            this.toolTip1.SetToolTip(this.btnSalir, "Salir");
            this.btnSalir.Click += new System.EventHandler(this.btnSalir_Click);
            // 
            // txtTelefono
            // 
            this.txtTelefono.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTelefono.Location = new System.Drawing.Point(79, 52);
            this.txtTelefono.MaxLength = 11;
            this.txtTelefono.Name = "txtTelefono";
            this.txtTelefono.Size = new System.Drawing.Size(110, 24);
            this.txtTelefono.TabIndex = 1;
            this.txtTelefono.ThemeName = "VisualStudio2012Light";
            this.txtTelefono.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTelefono_KeyPress);
            this.txtTelefono.Leave += new System.EventHandler(this.txtTelefono_Leave);
            // 
            // lblCelular
            // 
            this.lblCelular.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCelular.Location = new System.Drawing.Point(12, 53);
            this.lblCelular.Name = "lblCelular";
            this.lblCelular.Size = new System.Drawing.Size(44, 19);
            this.lblCelular.TabIndex = 339;
            this.lblCelular.Text = "Celular";
            // 
            // lblCelularEj
            // 
            this.lblCelularEj.Location = new System.Drawing.Point(205, 59);
            this.lblCelularEj.Name = "lblCelularEj";
            this.lblCelularEj.Size = new System.Drawing.Size(143, 18);
            this.lblCelularEj.TabIndex = 340;
            this.lblCelularEj.Text = "=>Formato: 041412345678";
            // 
            // txtReferencia
            // 
            this.txtReferencia.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReferencia.Location = new System.Drawing.Point(79, 146);
            this.txtReferencia.MaxLength = 12;
            this.txtReferencia.Name = "txtReferencia";
            this.txtReferencia.Size = new System.Drawing.Size(110, 24);
            this.txtReferencia.TabIndex = 6;
            this.txtReferencia.ThemeName = "VisualStudio2012Light";
            this.txtReferencia.Visible = false;
            // 
            // lblReferencia
            // 
            this.lblReferencia.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReferencia.Location = new System.Drawing.Point(12, 152);
            this.lblReferencia.Name = "lblReferencia";
            this.lblReferencia.Size = new System.Drawing.Size(63, 19);
            this.lblReferencia.TabIndex = 342;
            this.lblReferencia.Text = "Referencia";
            this.lblReferencia.Visible = false;
            // 
            // lblFormCed
            // 
            this.lblFormCed.Location = new System.Drawing.Point(205, 25);
            this.lblFormCed.Name = "lblFormCed";
            this.lblFormCed.Size = new System.Drawing.Size(125, 18);
            this.lblFormCed.TabIndex = 343;
            this.lblFormCed.Text = "=>Formato: V12345678";
            // 
            // lblFecha
            // 
            this.lblFecha.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFecha.Location = new System.Drawing.Point(228, 151);
            this.lblFecha.Name = "lblFecha";
            this.lblFecha.Size = new System.Drawing.Size(38, 19);
            this.lblFecha.TabIndex = 344;
            this.lblFecha.Text = "Fecha";
            this.lblFecha.Visible = false;
            // 
            // fechaDoc
            // 
            this.fechaDoc.AutoSize = false;
            this.fechaDoc.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.fechaDoc.Location = new System.Drawing.Point(272, 145);
            this.fechaDoc.Name = "fechaDoc";
            this.fechaDoc.Size = new System.Drawing.Size(87, 25);
            this.fechaDoc.TabIndex = 7;
            this.fechaDoc.TabStop = false;
            this.fechaDoc.Text = "29/04/2014";
            this.fechaDoc.ThemeName = "VisualStudio2012Light";
            this.fechaDoc.Value = new System.DateTime(2014, 4, 29, 8, 35, 5, 268);
            this.fechaDoc.Visible = false;
            // 
            // lblProcesando
            // 
            this.lblProcesando.AutoSize = false;
            this.lblProcesando.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProcesando.ForeColor = System.Drawing.Color.Red;
            this.lblProcesando.Location = new System.Drawing.Point(195, 113);
            this.lblProcesando.Name = "lblProcesando";
            this.lblProcesando.Size = new System.Drawing.Size(164, 32);
            this.lblProcesando.TabIndex = 345;
            this.lblProcesando.Text = "xxx";
            this.lblProcesando.Visible = false;
            // 
            // frmInterfazB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 259);
            this.Controls.Add(this.lblProcesando);
            this.Controls.Add(this.fechaDoc);
            this.Controls.Add(this.lblFecha);
            this.Controls.Add(this.lblFormCed);
            this.Controls.Add(this.txtReferencia);
            this.Controls.Add(this.lblReferencia);
            this.Controls.Add(this.lblCelularEj);
            this.Controls.Add(this.txtTelefono);
            this.Controls.Add(this.lblCelular);
            this.Controls.Add(this.btnLimpiar);
            this.Controls.Add(this.btnProcesar);
            this.Controls.Add(this.btnSalir);
            this.Controls.Add(this.cmbBanco);
            this.Controls.Add(this.lblBanco);
            this.Controls.Add(this.txtProceso);
            this.Controls.Add(this.lblProceso);
            this.Controls.Add(this.txtMonto);
            this.Controls.Add(this.lblMonto);
            this.Controls.Add(this.txtRif);
            this.Controls.Add(this.radLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "frmInterfazB";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.ThemeName = "VisualStudio2012Light";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmInterfazB_FormClosed);
            this.Load += new System.EventHandler(this.frmInterfazB_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtRif)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMonto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProceso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProceso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBanco)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnLimpiar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnProcesar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnSalir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTelefono)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCelular)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCelularEj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReferencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReferencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFormCed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblFecha)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fechaDoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProcesando)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadTextBox txtRif;
        private Telerik.WinControls.UI.RadTextBox txtMonto;
        private Telerik.WinControls.UI.RadLabel lblMonto;
        private Telerik.WinControls.UI.RadTextBox txtProceso;
        private Telerik.WinControls.UI.RadLabel lblProceso;
        private Telerik.WinControls.UI.RadLabel lblBanco;
        private Telerik.WinControls.UI.RadDropDownList cmbBanco;
        private Telerik.WinControls.UI.RadButton btnSalir;
        private Telerik.WinControls.UI.RadButton btnProcesar;
        private Telerik.WinControls.UI.RadButton btnLimpiar;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.ToolTip toolTip1;
        private Telerik.WinControls.UI.RadLabel lblCelularEj;
        private Telerik.WinControls.UI.RadTextBox txtTelefono;
        private Telerik.WinControls.UI.RadLabel lblCelular;
        private Telerik.WinControls.UI.RadTextBox txtReferencia;
        private Telerik.WinControls.UI.RadLabel lblReferencia;
        private Telerik.WinControls.UI.RadLabel lblFormCed;
        private Telerik.WinControls.UI.RadDateTimePicker fechaDoc;
        private Telerik.WinControls.UI.RadLabel lblFecha;
        private Telerik.WinControls.Themes.VisualStudio2012LightTheme visualStudio2012LightTheme1;
        private Telerik.WinControls.UI.RadLabel lblProcesando;
    }
}
