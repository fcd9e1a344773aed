/*
 * Collects a beneficiary document, mobile number and bank to either send a mobile payment or
 * verify an existing one, depending on whether the Proceso of the ModelSpdv passed to the
 * constructor is "PAGO" or "VERIFICACION". Load copies the amount, document and process from that
 * model, shows the reference and date fields for verification, and fills the bank list from
 * Services.Apibancos. Processing validates the fields, locks the buttons, builds a Pago and awaits
 * ApiAPagar or ApiAVerificarPago. It then writes the temporary file, calls CambiarArchivo and
 * BorrarTemporal in that order, and exits the application.
 */
#region

using System;
using Servicios.DAO;
using System.Windows.Forms;
using Servicios.Servicio;
using System.Linq;
using Telerik.WinControls;
using static Clases.Modulo;
using Servicios.Clases;
using System.Text.RegularExpressions;
using System.Reflection;
using Telerik.WinControls.UI;
using System.Collections.Generic;

#endregion

namespace frmInterfaz
{
    public partial class frmInterfazB : RadForm
    {
        /// <summary>
        /// Replaced by the constructor argument; its Proceso value picks the branch taken in Load,
        /// processing and the document field's validation handlers.
        /// </summary>
        public ModelSpdv ModelSpdvL = new ModelSpdv();
        private string Mensaje = "";

        #region Inicio

        /// <summary>
        /// Errors from InitializeComponent are shown and logged rather than thrown, so in that case
        /// the form keeps the default ModelSpdv instead of the caller's.
        /// </summary>
        public frmInterfazB(ModelSpdv ModelSpdv)
        {
            try
            {
                InitializeComponent();
                ModelSpdvL = ModelSpdv;
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Hubo el siguiente error: " + ex.Message, "QUAROREN", MessageBoxButtons.OK,
                    RadMessageIcon.Error);
                Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:{2}", GetType(),
                    MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

      
        /// <summary>
        /// async void handler: exceptions from the awaited bank call land in the catch below, since
        /// they cannot reach the caller.
        /// </summary>
        private async void frmInterfazB_Load(object sender, EventArgs e)
        {
            try
            {
                // The window title shows the application version, replacing the empty designer
                // text.
                Text = Application.ProductVersion;

                var dao = new DaoConsulta();
                var modelAfiliacion = dao.ListAfiliacion();

                // An empty affiliation list only warns and logs; loading goes on and the form
                // stays usable.
                if (modelAfiliacion.Count == 0)
                {
                    RadMessageBox.Show("No hay registros de afilición en la BD, comuniquese con SISTEMAS.", "QUAROREN",
                        MessageBoxButtons.OK, RadMessageIcon.Error);
                    Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:No hay registros de afilición", GetType(),
                        MethodBase.GetCurrentMethod().Name));
                }

                txtMonto.Text = ModelSpdvL.Amount;
                txtRif.Text = ModelSpdvL.RifCliente;
                txtProceso.Text = ModelSpdvL.Proceso;

                // In verification mode the document field is cleared and disabled, and the
                // reference and date inputs are shown instead; the date starts at the current
                // moment.
                if (ModelSpdvL.Proceso== "VERIFICACION")
                {
                    txtReferencia.Visible = true;
                    lblReferencia.Visible = true;
                    fechaDoc.Value = DateTime.Now;
                    fechaDoc.Visible = true;
                    lblFecha.Visible = true;
                    txtRif.Text = "";
                    txtRif.Enabled = false;
                   

                }

                // The bank listing is built with a null model, unlike processing, which passes
                // ModelSpdvL.
                var services = new Services(null);
                var banco = new Banco();

                banco.CommercialIdentifier = ModelSpdvL.CommercialIdentifier;
                banco.AccountingCode = ModelSpdvL.AccountingCode;
                banco.DeviceIdentifier = ModelSpdvL.DeviceIdentifier;
                // The same fixed merchant bank code is sent in both processing branches; keep all
                // three in step.
                banco.MerchantBankCode = "0115";

                List<Banco> bancos = await services.Apibancos(banco);

                // On a null list the combo keeps its placeholder with no items, so processing will
                // always stop at the bank check until the form is reopened.
                if (bancos == null)
                {
                    RadMessageBox.Show("No cargo los bancos desde la API.", "QUAROREN", MessageBoxButtons.OK,
                        RadMessageIcon.Error);
                    Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:No cargo los bancos desde la API.", GetType(),
                        MethodBase.GetCurrentMethod().Name));
                    return;
                }

                // Banks are listed by name; the Code value bound below is what is later sent as
                // BeneficiaryBankCode.
                cmbBanco.DataSource = bancos.OrderBy(x => x.Name);
               
                
                cmbBanco.DisplayMember = "Name";               
                cmbBanco.ValueMember = "Code";
                

                cmbBanco.Text = "<Seleccione>";
                // No bank is preselected, so SelectedValue stays null and the placeholder text
                // shows until the user chooses one.
                cmbBanco.SelectedIndex = -1;

                

            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Hubo el siguiente error: " + ex.Message, "QUAROREN", MessageBoxButtons.OK,
                    RadMessageIcon.Error);
                Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:{2}", GetType(),
                    MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        #endregion

        #region Buttons

        /// <summary>
        /// Evento que cierra la aplicación
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSalir_Click(object sender, EventArgs e)
        {
            try
            {
                // Only No cancels; Yes ends the whole application, not just this form.
                if (RadMessageBox.Show("Desea salir de la interfaz?", "QUAROREN", MessageBoxButtons.YesNo,
                    RadMessageIcon.Info) == DialogResult.No)
                    return;
                Application.Exit();
            }
            catch (Exception ex)
            {
                RadMessageBox.Show("Hubo el siguiente error: " + ex.Message, "QUAROREN", MessageBoxButtons.OK,
                    RadMessageIcon.Error);
                Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:{2}", GetType(),
                    MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Evento que limpia los controles del formulario
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnLimpiar_Click(object sender, EventArgs e)
        {
            // The amount and process fields are left alone because they come from the model, not
            // from the user.
            cmbBanco.Text = "<Seleccione>";
            txtRif.Text = "";           
            txtTelefono.Text = "";
            fechaDoc.Value = DateTime.Now;
            txtReferencia.Text = "";

        }

        /// <summary>
        /// Evento que procesa la información (emisión de pago móvil)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnProcesar_Click(object sender, EventArgs e)
        {
            // Checks run in order: mode-specific field, phone, bank; each failure shows a message,
            // focuses the field and returns before any button is disabled.
            try

            {
                if (ModelSpdvL.Proceso=="PAGO") 
                {
                    if (txtRif.Text == "")
                    {
                        RadMessageBox.Show("Debe insertar documento.", "QUAROREN", MessageBoxButtons.OK,
                            RadMessageIcon.Exclamation);
                        txtRif.Focus();
                        return;
                    }


                    // Only the first character is tested here; the digits after it are checked on
                    // leaving the field.
                    string Caracter = txtRif.Text.Substring(0, 1).ToUpper().Trim();

                    if (Caracter != "V" && Caracter != "E" && Caracter != "J" && Caracter != "G")
                    {
                        RadMessageBox.Show("No es un documento acorde con el formato pedido.", "QUAROREN",
                            MessageBoxButtons.OK,
                            RadMessageIcon.Exclamation);
                        txtRif.Focus();
                        return;
                    }
                }
                else if (txtReferencia.Text == "")
                    {
                    RadMessageBox.Show("Debe insertar referencia.", "QUAROREN", MessageBoxButtons.OK,
                        RadMessageIcon.Exclamation);
                    txtReferencia.Focus();
                    return;
                }

                if (txtTelefono.Text == "")
                {
                    RadMessageBox.Show("Debe insertar nùmero celular.", "QUAROREN", MessageBoxButtons.OK,
                        RadMessageIcon.Exclamation);
                    txtTelefono.Focus();
                    return;
                }

                // MaxLength is 11 in the designer, so this rejects anything shorter and only
                // exactly 11 characters pass, spaces aside: the number is sent trimmed. It also
                // guarantees the Substrings below cannot run past the end.
                if (txtTelefono.Text.Trim().Length < 11)
                {
                    RadMessageBox.Show("No es un número celular acorde con el formato pedido.", "QUAROREN",
                        MessageBoxButtons.OK,
                        RadMessageIcon.Exclamation);                   
                    txtTelefono.Focus();
                    return;
                }

                // Safe after the length check above; for "04141234567" the prefix is "0414".
                string prefijo = txtTelefono.Text.Substring(0, 4);

                if (prefijo != "0412" && prefijo != "0414" && prefijo != "0416" &&
                    prefijo != "0424" && prefijo != "0426")
                {
                    RadMessageBox.Show("No es un número celular acorder con el formato pedido.", "QUAROREN",
                        MessageBoxButtons.OK,
                        RadMessageIcon.Exclamation);
                    txtTelefono.Focus();
                    return;
                }

                // Both the visible text and a bound value are required, so typed text that matches
                // no list item is rejected.
                if (cmbBanco.Text == "<Seleccione>" || cmbBanco.Text == "" || cmbBanco.SelectedValue == null)
                {
                    RadMessageBox.Show("Debe seleccionar un banco.", "QUAROREN", MessageBoxButtons.OK,
                        RadMessageIcon.Exclamation);
                    cmbBanco.Focus();
                    return;
                }

              
                // Buttons are locked and the label refreshed so it paints before the await hands
                // control back to the message loop.
                btnLimpiar.Enabled = false;
                btnProcesar.Enabled = false;
                btnSalir.Enabled = false;
                lblProcesando.Text = "PROCESANDO";
                lblProcesando.Visible = true;
                lblProcesando.Refresh();
              

                var services = new Services(ModelSpdvL);
              
                var pago = new Pago();

                if (ModelSpdvL.Proceso=="PAGO")
                {
                    pago.CommercialIdentifier = ModelSpdvL.CommercialIdentifier;
                    pago.AccountingCode = ModelSpdvL.AccountingCode;
                    pago.DeviceIdentifier = ModelSpdvL.DeviceIdentifier;
                    pago.MerchantBankCode = "0115";
                    // The leading digit is dropped and "58" prepended: "04141234567" becomes "58"
                    // + "4141234567" = "584141234567".
                    pago.BeneficiaryPhoneNumber =
                        "58" + txtTelefono.Text.Trim().Substring(1, txtTelefono.Text.Length - 1);
                    pago.BeneficiaryIdentification = txtRif.Text.Trim();
                    pago.BeneficiaryBankCode = cmbBanco.SelectedValue.ToString();             
                    pago.Amount = txtMonto.Text.Trim();

                    var resultado = await services.ApiAPagar(pago);

                    // The result is keyed by success: the true entry holds the value written to
                    // the temporary file, the false entry holds the message shown to the user.
                    if (resultado.ContainsKey(true))
                    {
                        services.ArchivoTemporal(resultado[true]);
                        RadMessageBox.Show("Pago realizado exitosamente.", "QUAROREN", MessageBoxButtons.OK,
                                                   RadMessageIcon.Exclamation);
                        txtRif.Focus();
                    }
                    else
                    {
                        RadMessageBox.Show(resultado[false], "QUAROREN", MessageBoxButtons.OK,
                            RadMessageIcon.Exclamation);
                        // A failed payment still writes the temporary file, with an empty string.
                        services.ArchivoTemporal("");
                    }
                    
                }
                else 
                {
                    pago.CommercialIdentifier = ModelSpdvL.CommercialIdentifier;
                    pago.AccountingCode = ModelSpdvL.AccountingCode;
                    pago.DeviceIdentifier = ModelSpdvL.DeviceIdentifier;
                    pago.MerchantBankCode = "0115";
                    pago.BeneficiaryPhoneNumber =
                        "58" + txtTelefono.Text.Trim().Substring(1, txtTelefono.Text.Length - 1);
                    pago.Reference = txtReferencia.Text.Trim();
                    // Sent month first with two digits each and a four-digit year, whatever the
                    // picker shows on screen.
                    pago.OperationDate = fechaDoc.Value.ToString("MM/dd/yyyy");                   
                    // Verification sends no amount; the verified amount is read back through Monto
                    // after the call.
                    pago.Amount = null;

                    var resultado = await services.ApiAVerificarPago(pago);

                    if (resultado.ContainsKey(true))
                    {
                        // Monto is not a member of this form and is reached through the static
                        // import; a decimal comma becomes a dot, so "12,50" shows as "12.50".
                        txtMonto.Text = Monto.Replace(",", ".");
                        RadMessageBox.Show("El pago ha sido verificado correctamente.", "QUAROREN", MessageBoxButtons.OK,
                                                   RadMessageIcon.Info);
                        // On success the temporary file receives the reference that was verified.
                        services.ArchivoTemporal(txtReferencia.Text.Trim());
                       
                      
                    }
                    else
                    {
                        RadMessageBox.Show(resultado[false], "QUAROREN", MessageBoxButtons.OK,
                            RadMessageIcon.Exclamation);
                        services.ArchivoTemporal("");
                    }                   
                }

               

                // Runs after either branch, success or failure, and only after ArchivoTemporal has
                // written its value.
                services.CambiarArchivo();
                services.BorrarTemporal();


                lblProcesando.Text = "";
                lblProcesando.Refresh();
                btnLimpiar.Enabled = true;
                btnProcesar.Enabled = true;
                btnSalir.Enabled = true;

                // A run that reaches this point ends the application whatever the outcome; the
                // re-enabling above only matters until then.
                Application.Exit();
            }
            catch (Exception ex)
            {
                // On an exception the form is restored so the user can retry; the application is
                // not exited on this path.
                btnLimpiar.Enabled = true;
                btnProcesar.Enabled = true;
                btnSalir.Enabled = true;

                lblProcesando.Text = "";
                lblProcesando.Refresh();

                RadMessageBox.Show("Hubo el siguiente error: " + ex.Message, "QUAROREN", MessageBoxButtons.OK,
                    RadMessageIcon.Error);
                Log.Error(string.Format("CLASE:{0},METODO:{1}, ERROR:{2}", GetType(),
                    MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        #endregion

        #region validaciones

        /// <summary>
        /// Enter moves focus to the phone field, the next input in entry order.
        /// </summary>
        private void txtRif_KeyPress(object sender, KeyPressEventArgs e)
        {          
            // Enter moves focus to the next field in entry order.
            if (e.KeyChar == (char)Keys.Enter) 
            {
                txtTelefono.Focus();
            }

        }

        /// <summary>
        /// Validates only in payment mode; an empty field is allowed here and caught later when
        /// processing.
        /// </summary>
        private void txtRif_Leave(object sender, EventArgs e)
        {
            if (ModelSpdvL.Proceso == "PAGO")
            {
                if (txtRif.Text == "")
                {
                    return;
                }

                // The class [^V^E^J^G] matches any character other than V, E, J, G or '^', so a
                // match means the first character is not one of the allowed letters; the field is
                // then cleared.
                if (Regex.IsMatch(txtRif.Text.Substring(0, 1), "[^V^E^J^G]"))
                {
                    txtRif.Text = "";
                    RadMessageBox.Show("Primer caracter no valido.", "QUAROREN", MessageBoxButtons.OK,
                        RadMessageIcon.Exclamation);
                    txtRif.Focus();
                    return;
                }


                // Everything after the first character must be digits: "V12345678" passes, "V12A"
                // fails; a lone letter leaves an empty remainder and passes.
                if (Regex.IsMatch(txtRif.Text.Substring(1, txtRif.Text.Length - 1), "[^0-9]"))
                {
                    txtRif.Text = "";
                    RadMessageBox.Show("Caracter incorrecto.", "QUAROREN", MessageBoxButtons.OK,
                        RadMessageIcon.Exclamation);
                    txtRif.Focus();
                    return;
                }
            }
        }


        /// <summary>
        /// Enter moves focus on to the bank list, following the entry order.
        /// </summary>
        private void txtTelefono_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Enter)
            {
                cmbBanco.Focus();
            }
        }

        /// <summary>
        /// Uppercasing only happens in payment mode; the caret is moved to the end because
        /// assigning Text would otherwise reset it mid-typing.
        /// </summary>
        private void txtRif_TextChanged(object sender, EventArgs e)
        {
            if (ModelSpdvL.Proceso== "PAGO")
            {
                txtRif.Text = txtRif.Text.ToUpper();
                txtRif.SelectionStart = txtRif.Text.Length;
            }
               
            

        }

        #endregion

        private void txtTelefono_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Closing this form by any means ends the whole application.
        /// </summary>
        private void frmInterfazB_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

 

 
    }
}
