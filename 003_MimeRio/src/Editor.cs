/*
 * Edits a settings file of "key=value" lines for PURL, password and QR barcode layout, in a
 * Windows Forms dialog. The constructor fills the controls through readParametersFile and
 * loadFile, then hooks key presses and the campaign combo. From then on setChangedFormCaption puts
 * "* " in front of the caption. That marker is the unsaved-changes flag: Editor_FormClosing reads
 * it, and a successful writeParametersFile removes it. Refresh asks a remote service for
 * campaigns, each campaign selection asks for that campaign's lists, and Save validates with
 * isFormValid before writing the parameter file and a CSV of the field list beside it. The static
 * barcode helpers turn text and CMYK colors into a QR bitmap or a string of per-pixel hex colors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Threading;

namespace MimeRio
{
	/// <summary>
	/// Everything the file stores lives in the controls. The fields below hold the file path, the
	/// load flag, and the saved campaign and list, which the controls can't show until the service
	/// has been asked.
	/// </summary>
	public class Editor : Form
	{
        public static string programName = "PURLGenerator";
        /// <summary>
        /// programVersion and captionName form the window caption that loadFile builds, e.g.
        /// "Mail.txt - PURL Generator Settings 1.09"; programName is the caption of most message
        /// boxes.
        /// </summary>
        public static string programVersion = "1.09";
        public static string captionName = "PURL Generator Settings";
		
		/// <summary>
		/// Campaign ID read from the file; 0 when the key is missing or not numeric. It picks the
		/// campaign to select after a refresh, decides whether populateLists restores mListName,
		/// and is written back when the campaign combo shows nothing.
		/// </summary>
		private int mCampaignID;
		/// <summary>
		/// List name read from the file, put back into cboLists by setListName at start-up and
		/// whenever the saved campaign's lists are fetched again.
		/// </summary>
		private string mListName;
		/// <summary>
		/// Path of the parameter file being edited; Save writes here, and writeParametersCSV
		/// derives its CSV path from it when given an empty name.
		/// </summary>
		public string mParamLocation = null;
		/// <summary>
		/// True only while loadFile runs. Setting check boxes raises CheckedChanged, whose handlers
		/// call setChangedFormCaption; this flag keeps those calls from marking a freshly loaded
		/// file as changed.
		/// </summary>
		public bool onLoadFile = false;

		/// <summary>
		/// Under Mono a web-service call made on the UI thread can wait forever when its reply is
		/// posted to the Windows Forms synchronization context. The editor posts nothing itself, so
		/// no such context is installed.
		/// </summary>
		static Editor()
		{
			WindowsFormsSynchronizationContext.AutoInstall = false;
		}

		public Editor(string _paramLocation)
		{

			mParamLocation = _paramLocation;
			
			InitializeComponent();

            //Hide the debug panel
            tabMain.TabPages.Remove(tabDebug);

			// The file is loaded before addEvents hooks cboCampaigns.SelectedIndexChanged, so loading does
			// not trigger a web-service call for lists.
			if(fileExists()) {
				loadFile();
				// No lists have been fetched yet, so cboLists is empty and setListName adds the
				// saved name as its only item and selects it; an empty saved name is added as an
				// empty item.
				setListName(mListName);
			}

			addEvents();
		}

        private static bool connectedToInternet()
        {
            try
            {
                WebClient wc = new WebClient();
                string s=wc.DownloadString("http://www.google.com");
                MessageBox.Show(s, programName);
                return true;
            }
            catch (Exception)
            {
                return false;
            }          
        }

		#region Event Handlers
		/// <summary>
		/// Hooks form_KeyDown one or two levels deep. A top-level control with more than one child
		/// gets each child hooked instead of itself; one with zero or one child is hooked directly.
		/// Deeper controls, such as the text boxes inside the tab pages' group boxes, get their
		/// KeyDown only from InitializeComponent. Some boxes, like txtMFKey in groupBox4, end up
		/// subscribed twice, which only repeats a call that adds the marker once.
		/// </summary>
		private void addEvents() {
			foreach(Control c in this.Controls) {
				if(c.Controls.Count>1) {
					foreach(Control c2 in c.Controls) {
						c2.KeyDown += new KeyEventHandler(form_KeyDown);
					}
				} else {
					c.KeyDown += new KeyEventHandler(form_KeyDown);
				}
			}

			// A DropDownList combo raises no TextChanged under Mono; its selection change is the same event.
			cboCampaigns.SelectedIndexChanged += new EventHandler(cboCampaigns_TextChanged);
		}

		/// <summary>
		/// Close raises FormClosing, so Editor_FormClosing still asks for confirmation when the
		/// caption carries the unsaved marker.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
            Close();
		}

		/// <summary>
		/// Both the URL and the key need non-blank text; whitespace alone counts as empty here,
		/// unlike in isValidInput.
		/// </summary>
		private void btnRefresh_Click(object sender, EventArgs e)
		{
			if (txtMFURL.Text.Trim().Length == 0) {
				MessageBox.Show("Please enter a control panel URL before refreshing.",programName);
				txtMFURL.Focus();
			} else if (txtMFKey.Text.Trim().Length == 0) {
				MessageBox.Show("Please enter an API key before refreshing.",programName);
				txtMFKey.Focus();
			} else {
				Cursor.Current = Cursors.WaitCursor;
				txtOnlineStatus.Text = "Loading ...";
				// Refresh paints the status label now, because populateCampaignList makes its web
				// call on the UI thread and nothing repaints until it returns.
				txtOnlineStatus.Refresh();
				// Selecting a campaign inside populateCampaignList raises SelectedIndexChanged, so
				// populateLists makes a second web call before this method goes on.
				populateCampaignList();

				// mCampaignID is 0 when no campaign was loaded. In that case the first campaign is
				// selected.
				if(cboCampaigns.Items.Count>0 && mCampaignID==0) {
					// Setting SelectedIndex to a new value raises SelectedIndexChanged, which
					// loads that campaign's lists.
					cboCampaigns.SelectedIndex = 0;
				}


				Cursor.Current = Cursors.Default;
				txtOnlineStatus.Text = "";
			}
		}

        /// <summary>
        /// Writes the field list text unchanged to a file beside the parameter file; an empty name
        /// means mParamLocation.
        /// </summary>
        private void writeParametersCSV(string _filename)
        {
            if (_filename == "")
                _filename = mParamLocation;

            // The extension is swapped for ".csv" ("C:\Jobs\Mail.TXT" becomes "C:\Jobs\Mail.csv"),
            // and a name without one gets it added, so the CSV never overwrites the parameter file.
            _filename = Path.ChangeExtension(_filename, ".csv");

            // writeFile reports its own failure in a message box. Its result is not read here, so
            // the callers' success message depends only on the parameter file write.
            String csv = txtFieldList.Text;
            writeFile(_filename,csv);
        }

		/// <summary>
		/// Nothing is written unless isFormValid passes, and the CSV is written only after the
		/// parameter file was written.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			if (isFormValid()) {
				if (writeParametersFile("")) {
                    writeParametersCSV("");
					MessageBox.Show("Save success",programName);
				}
			}
		}

		/// <summary>
		/// Save As writes both files at the chosen path but leaves mParamLocation and the caption's
		/// file name as they were, so a later Save goes to the original file.
		/// </summary>
		private void btnSaveAs_Click(object sender, EventArgs e)
		{
			if (isFormValid()) {
				sfd1.Filter = "Text files (*.txt)|*.txt";
				sfd1.ShowDialog();
				// The dialog's result is not checked; an empty FileName is what stops the write.
				if (sfd1.FileName.Length != 0) {
					if (writeParametersFile(sfd1.FileName)) {
                        writeParametersCSV(sfd1.FileName);
						MessageBox.Show("Save as " + sfd1.FileName + " success",programName);
					}
				}
			}
		}

		/// <summary>
		/// Subscribed to SelectedIndexChanged in addEvents; each new campaign selection reloads
		/// cboLists from the service.
		/// </summary>
		private void cboCampaigns_TextChanged(object sender, EventArgs e)
		{	
			populateLists();
		}
		#endregion

		#region Helper Functions

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			
			base.Dispose(disposing);
		}
		/// <summary>
		/// When File.Exists says the file is absent, returns false with no message, which lets the
		/// constructor start with an empty form. For an existing file, reading its access control
		/// list probes access. PlatformNotSupportedException, where that API is unavailable, falls
		/// back to File.Exists, while any other exception, such as denied access, gives false. Only
		/// this second path can show the error box.
		/// </summary>
		public bool fileExists() {
			if(!File.Exists(mParamLocation)) {
				return false;
			} else {
				bool ret = false;
				try {
					File.GetAccessControl(mParamLocation);
					ret = File.Exists(mParamLocation);
				} catch (PlatformNotSupportedException) {
					ret = File.Exists(mParamLocation);
				} catch (Exception) {
					ret = false;
				}
				if (!ret) {
					MessageBox.Show("Error!  The file you are trying to access either does not exist or is not available (please check your access rights for the file if it exists.)", "Error!");
				}
				return ret;
			}
		}

		/// <summary>
		/// Only zero-length text fails; a box holding only spaces passes. On failure the box gets
		/// focus, so the user lands on the field to fix.
		/// </summary>
		public bool isValidInput(TextBox txt, String errMesg) {
			if (txt.Text.Length==0) {
				MessageBox.Show(errMesg, "Required Field!");
				txt.Focus();
				return false;
			} else
				return true;
		}

		/// <summary>
		/// An empty box is first rewritten to "0" on the form itself, so it passes and is saved as
		/// 0; e.g. an empty X shift becomes "0". Otherwise the text must parse as an int ("12.5"
		/// and "1e2" fail). With flgPercentage it must also lie in 0..100 inclusive, so "100"
		/// passes and "101" or "-1" fail with the same message.
		/// </summary>
		public bool isValidInt(TextBox txt, String errMesg, bool flgPercentage) {
			int outVar = 0;

            if (txt.Text == "")
            {
                txt.Text = "0";
            }

			if (!int.TryParse(txt.Text, out outVar)) {
				MessageBox.Show(errMesg, "Error.");
				txt.Focus();
				return false;
			} else {
				if (flgPercentage) {
					if (outVar>100 || outVar<0) {
						MessageBox.Show(errMesg, "Error");
						txt.Focus();
						return false;
					}				
				}
				return true;
			}
		}

        /// <summary>
        /// Checks run in order and stop at the first failure, which has already shown its message
        /// and focused its box. PURL fields are checked whether or not chkUsePURL is set, barcode
        /// fields only when chkUseBarcode is checked, and password fields only when chkUsePassword
        /// is checked. The highlight font boxes, the domain and the list name are not checked.
        /// </summary>
        public bool isFormValid()
        {
            if (!isValidInput(txtMFURL, "Please enter the LookWho'sClicking URL for your control panel.  (For example, \"obdanor.panel.example\")"))
                return false;
            else if (!isValidInput(txtMFKey, "Please enter the LookWho'sClicking API key that was provided to you."))
                return false;
            else if (!isValidInput(txtPURLFontName, "Please enter a font name for the PURL."))
                return false;
            else if (!isValidInput(txtPURLFontSize, "Please enter a font size for the PURL."))
                return false;
            else if (!isValidInt(txtPURLFontSize, "Please enter a numeric value for font size for the PURL.", false))
                return false;
            else if (!isValidInput(txtPURLFontC, "Please enter a Cyan color value (0 - 100) for the PURL."))
                return false;
            else if (!isValidInput(txtPURLFontM, "Please enter a Magenta color value (0 - 100) for the PURL."))
                return false;
            else if (!isValidInput(txtPURLFontY, "Please enter a Yellow color value (0 - 100) for the PURL."))
                return false;
            else if (!isValidInput(txtPURLFontK, "Please enter a Black color value (0 - 100) for the PURL."))
                return false;
            else if (!isValidInt(txtPURLFontC, "Please enter a numeric value between 0 and 100 for the Cyan color for the PURL.", true))
                return false;
            else if (!isValidInt(txtPURLFontM, "Please enter a numeric value between 0 and 100 for the Magenta color for the PURL.", true))
                return false;
            else if (!isValidInt(txtPURLFontY, "Please enter a numeric value between 0 and 100 for the Yellow color for the PURL.", true))
                return false;
            else if (!isValidInt(txtPURLFontK, "Please enter a numeric value between 0 and 100 for the Black color for the PURL.", true))
                return false;
            else if (!isValidInt(txtPURLFontShiftX, "Please enter a numeric value for the X shift value for the PURL.", false))
                return false;
            else if (!isValidInt(txtPURLFontShiftY, "Please enter a numeric value for the Y shift value for the PURL.", false))
                return false;

            else if (chkUseBarcode.Checked)
            {
                // Reached only after all PURL checks passed; a failure here returns at once, and
                // success falls through to the password checks.
                if (!isValidInput(txtCodeSize, "Please enter code size for the barcode"))
                    return false;

                else if (!isValidInt(txtCodeSize, "Please enter a numeric value for font size for the barcode.", false))
                    return false;
                else if (!isValidInput(txtCodeColorC, "Please enter a Cyan color value (0 - 100) for the barcode."))
                    return false;
                else if (!isValidInput(txtCodeColorM, "Please enter a Magenta color value (0 - 100) for the barcode."))
                    return false;
                else if (!isValidInput(txtCodeColorY, "Please enter a Yellow color value (0 - 100) for the barcode."))
                    return false;
                else if (!isValidInput(txtCodeColorK, "Please enter a Black color value (0 - 100) for the barcode."))
                    return false;
                else if (!isValidInt(txtCodeColorC, "Please enter a numeric value between 0 and 100 for the Cyan color for the barcode.", true))
                    return false;
                else if (!isValidInt(txtCodeColorM, "Please enter a numeric value between 0 and 100 for the Magenta color for the barcode.", true))
                    return false;
                else if (!isValidInt(txtCodeColorY, "Please enter a numeric value between 0 and 100 for the Yellow color for the barcode.", true))
                    return false;
                else if (!isValidInt(txtCodeColorK, "Please enter a numeric value between 0 and 100 for the Black color for the barcode.", true))
                    return false;
                else if (!isValidInt(txtCodeShiftX, "Please enter a numeric value for the X shift value for the barcode.", false))
                    return false;
                else if (!isValidInt(txtCodeShiftY, "Please enter a numeric value for the Y shift value for the barcode.", false))
                    return false;

                else if (!isValidInput(txtBGCodeColorC, "Please enter a Cyan color value (0 - 100) for the barcode."))
                    return false;
                else if (!isValidInput(txtBGCodeColorM, "Please enter a Magenta color value (0 - 100) for the barcode."))
                    return false;
                else if (!isValidInput(txtBGCodeColorY, "Please enter a Yellow color value (0 - 100) for the barcode."))
                    return false;
                else if (!isValidInput(txtBGCodeColorK, "Please enter a Black color value (0 - 100) for the barcode."))
                    return false;

                else if (!isValidInt(txtBGCodeColorC, "Please enter a numeric value between 0 and 100 for the Cyan color for the barcode.", true))
                    return false;
                else if (!isValidInt(txtBGCodeColorM, "Please enter a numeric value between 0 and 100 for the Magenta color for the barcode.", true))
                    return false;
                else if (!isValidInt(txtBGCodeColorY, "Please enter a numeric value between 0 and 100 for the Yellow color for the barcode.", true))
                    return false;
                else if (!isValidInt(txtBGCodeColorK, "Please enter a numeric value between 0 and 100 for the Black color for the barcode.", true))
                    return false;

            }
            // Runs after the barcode block and also when barcodes are off, since the chain above
            // ends without returning true.
            if (chkUsePassword.Checked)
            {
                if (!isValidInput(txtPassFontName, "Please enter a font name for the password."))
                    return false;
                else if (!isValidInput(txtPassFontSize, "Please enter a font size for the password."))
                    return false;
                else if (!isValidInt(txtPassFontSize, "Please enter a numeric value for font size for the password.", false))
                    return false;
                else if (!isValidInput(txtPassFontC, "Please enter a Cyan color value (0 - 100) for the password."))
                    return false;
                else if (!isValidInput(txtPassFontM, "Please enter a Magenta color value (0 - 100) for the password."))
                    return false;
                else if (!isValidInput(txtPassFontY, "Please enter a Yellow color value (0 - 100) for the password."))
                    return false;
                else if (!isValidInput(txtPassFontK, "Please enter a Black color value (0 - 100) for the password."))
                    return false;
                else if (!isValidInt(txtPassFontC, "Please enter a numeric value between 0 and 100 for the Cyan color for the password.", true))
                    return false;
                else if (!isValidInt(txtPassFontM, "Please enter a numeric value between 0 and 100 for the Magenta color for the password.", true))
                    return false;
                else if (!isValidInt(txtPassFontY, "Please enter a numeric value between 0 and 100 for the Yellow color for the password.", true))
                    return false;
                else if (!isValidInt(txtPassFontK, "Please enter a numeric value between 0 and 100 for the Black color for the password.", true))
                    return false;
                else if (!isValidInt(txtPassFontShiftX, "Please enter a numeric value for the X shift value for the password.", false))
                    return false;
                else if (!isValidInt(txtPassFontShiftY, "Please enter a numeric value for the Y shift value for the password.", false))
                    return false;
            }
            return true;
        }

		/// <summary>
		/// readParametersFile returns null for any read or parse failure, so null is the only bad
		/// shape; a readable file with no known keys passes and loads defaults.
		/// </summary>
		public bool isValidParameterFile(System.Collections.Hashtable _ht) {
            return _ht != null;
		}

		#endregion

		#region Parameter File Read-Write Code
		/// <summary>
		/// Null or empty gives the default. So does text Convert.ToInt32 rejects, such as "7.5",
		/// "abc" or a number beyond int range, because every exception is caught. "42" gives 42.
		/// </summary>
		private static int getInt(object data, int defaultValue) {
			try {
				if (data==null || data.ToString()=="")
					return defaultValue;
				else {
					return Convert.ToInt32(data.ToString());
				}
			} catch(Exception ) {
				return defaultValue;
			}
		}

		/// <summary>
		/// Empty text counts as missing, so a line written as "domain=" loads the default rather
		/// than an empty string.
		/// </summary>
		private static String getString(object data, String defaultValue) {
			if (data==null || data.ToString()=="")
				return defaultValue;
			else
				return data.ToString();
		}

		/// <summary>
		/// Only "true" in any letter case, after trimming, is true; "yes" or "1" give false, and an
		/// empty or absent value gives the default. This also reads the "True" that
		/// writeParametersFile writes for useBarcode.
		/// </summary>
		private static bool getBool(object data, bool defaultValue) {
			if (data==null || data.ToString()=="")
				return defaultValue;
			else
				return data.ToString().Trim().ToLower()=="true";
		
		
		}

		/// <summary>
		/// Keys are looked up in upper case because readParametersFile upper-cases them, so
		/// "apiKey" in the file matches "APIKEY". Each missing or empty key falls back to the
		/// default beside it.
		/// </summary>
		public void loadFile() {
			onLoadFile=true;
			Hashtable ht = readParametersFile(mParamLocation);

			// The caption is set before the table is checked, so even a rejected file shows its
			// name; "C:\Jobs\Mail.txt" gives "Mail.txt - PURL Generator Settings 1.09".
			FindForm().Text = parseFileName(mParamLocation) + " - "+captionName+" " + programVersion;

			if(isValidParameterFile(ht)) {
				txtMFURL.Text = getString(ht["APIURL"],"");
				txtMFKey.Text = getString(ht["APIKEY"],"");
                // A non-numeric campaignID gives 0, the same as no campaign.
                mCampaignID = getInt(ht["CAMPAIGNID"], 0);
                mListName = getString(ht["LISTNAME"], "");

				txtDomain.Text = getString(ht["DOMAIN"],"");

                txtPURLFontName.Text = getString(ht["PURLFONTNAME"], "");
                txtPURLFontSize.Text = getString(ht["PURLFONTSIZE"], "");

                chkHilightName.Checked = getBool(ht["USEHILIGHT"],false);
                txtPURLHLFontName.Text = getString(ht["PURLHLFONTNAME"], "");
                txtPURLHLFontSize.Text = getString(ht["PURLHLFONTSIZE"], "");
                // Called directly because setting Checked to false on a box that is already
                // unchecked raises no CheckedChanged, and the dependent boxes would keep their
                // state.
                updateHilightState();

                chkUseUnderline.Checked = getBool(ht["USEUNDERLINE"], false);
                updateUnderLineState();

                // A file without usePURL enables the PURL group.
                chkUsePURL.Checked = getBool(ht["USEPURL"], true);
                
                updateUsePURLState();

                txtPURLFontShiftX.Text = getString(ht["PURLTEXTSHIFTX"], "");
                txtPURLFontShiftY.Text = getString(ht["PURLTEXTSHIFTY"], "");

                txtPassFontName.Text = getString(ht["PASSFONTNAME"], "");
                txtPassFontSize.Text = getString(ht["PASSFONTSIZE"], "");
                txtPassFontShiftX.Text = getString(ht["PASSTEXTSHIFTX"], "");
                txtPassFontShiftY.Text = getString(ht["PASSTEXTSHIFTY"], "");

                // The barcode boxes are read only when useBarcode is true; otherwise they keep the
                // designer's values (size 72, shifts and colors 0), which writeParametersFile then
                // saves.
                chkUseBarcode.Checked = getBool(ht["USEBARCODE"], false);
                if (chkUseBarcode.Checked)
                {
                    txtCodeSize.Text = getString(ht["CODESIZE"], "");
                    txtCodeShiftX.Text = getString(ht["CODESHIFTX"], "0");
                    txtCodeShiftY.Text = getString(ht["CODESHIFTY"], "0");
                    txtCodeColorC.Text = getString(ht["CODECOLORC"], "0");
                    txtCodeColorM.Text = getString(ht["CODECOLORM"], "0");
                    txtCodeColorY.Text = getString(ht["CODECOLORY"], "0");
                    // A missing code color defaults to K=100, while a missing background color
                    // stays 0.
                    txtCodeColorK.Text = getString(ht["CODECOLORK"], "100");

                    txtBGCodeColorC.Text = getString(ht["BGCODECOLORC"], "0");
                    txtBGCodeColorM.Text = getString(ht["BGCODECOLORM"], "0");
                    txtBGCodeColorY.Text = getString(ht["BGCODECOLORY"], "0");
                    txtBGCodeColorK.Text = getString(ht["BGCODECOLORK"], "0");

                    updateButtonColorPicker(btnBarcodeColorPicker, txtCodeColorC, txtCodeColorM, txtCodeColorY, txtCodeColorK);
                }

                // A missing or empty fieldList gives "firstName,lastName".
                txtFieldList.Text = getString(ht["FIELDLIST"], "firstName,lastName");
                
				// Both sides of each radio pair are set explicitly, so a missing key leaves ON
				// checked and OFF cleared.
				rbPreviewON.Checked = getBool(ht["ONLINEPREVIEW"],true);
				rbPreviewOFF.Checked = !rbPreviewON.Checked;
				
				rbProdON.Checked = getBool(ht["ONLINEPROD"],true);
				rbProdOFF.Checked = !rbProdON.Checked;

				chkUsePassword.Checked = getBool(ht["USEPASSWORD"],false);
				// Called directly for the same reason as updateHilightState: a loaded false
				// matches the initial unchecked state and raises no event, so without these calls
				// the password and barcode boxes would stay enabled.
				updatePasswordState(chkUsePassword.Checked);
				updateBarcodeState(chkUseBarcode.Checked);

                // Missing font colors fall back to C=50, M=50, Y=50, K=100.
                txtPURLFontC.Text = getString(ht["PURLFONTCOLORC"], "50");
                txtPURLFontM.Text = getString(ht["PURLFONTCOLORM"], "50");
                txtPURLFontY.Text = getString(ht["PURLFONTCOLORY"], "50");
                txtPURLFontK.Text = getString(ht["PURLFONTCOLORK"], "100");

                txtPassFontC.Text = getString(ht["PASSFONTCOLORC"], "50");
                txtPassFontM.Text = getString(ht["PASSFONTCOLORM"], "50");
                txtPassFontY.Text = getString(ht["PASSFONTCOLORY"], "50");
                txtPassFontK.Text = getString(ht["PASSFONTCOLORK"], "100");

                updateButtonColorPicker(btnFontColorPicker, txtPURLFontC, txtPURLFontM, txtPURLFontY, txtPURLFontK);
                updateButtonColorPicker(btnPasswordColorPicker, txtPassFontC, txtPassFontM, txtPassFontY, txtPassFontK);
			} else {
				// readParametersFile has already shown the exception text, so this box is a second
				// message for the same failure.
				MessageBox.Show("The parameter file you selected is formatted incorrectly.  Please select a different file.", "PURL Generator");
			}
            // From here on, edits mark the caption again.
            onLoadFile=false;
		}

		/// <summary>
		/// Reads the ID out of the "(id) name" text that populateCampaignList puts in the combo.
		/// For "(42) Spring", ')' is at index 3, so Substring(1, 2) gives "42" and the result is
		/// 42. Blank text gives 0. Text without that form makes Substring or int.Parse throw to the
		/// caller.
		/// </summary>
		private int parseCampaignID(string _campaign) {
			if (_campaign.Trim().Length == 0)
				return 0;

			int start = _campaign.IndexOf(")");
            return int.Parse(_campaign.Substring(1, start - 1));
		}



		/// <summary>
		/// Any key press in a hooked control counts as a change, even one that edits nothing, such
		/// as an arrow key.
		/// </summary>
		private void form_KeyDown(object sender, KeyEventArgs e)
		{
			setChangedFormCaption();
		}

		/// <summary>
		/// Returns the text after the last '\', e.g. "C:\Jobs\Mail.txt" gives "Mail.txt". With no
		/// '\', LastIndexOf is -1, so Substring(0, Length) returns the whole string; '/' is not a
		/// separator. A null path throws, and the catch returns it unchanged.
		/// </summary>
		private string parseFileName(string _str) {
			try {
				return _str.Substring(_str.LastIndexOf("\\")+1,_str.Length-_str.LastIndexOf("\\") - 1);
			} catch{
				return _str;
			}
		}

		private void populateCampaignList()
		{
			try {
				cboCampaigns.Items.Clear();
				cboCampaigns.Text = "";

				MFProxyCheck.RALDADEX.RALDADEXServiceClient ws = new MFProxyCheck.RALDADEX.RALDADEXServiceClient(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress("http://"+txtMFURL.Text+"/services/RALDADEX"));
				
				MFProxyCheck.RALDADEX.Campaigns ret = ws.getCampaigns(txtMFKey.Text);
                

				if (ret.errorID != 1002) {
					foreach (MFProxyCheck.RALDADEX.CampaignItem c in ret.data) {
						// This "(id) name" form is what parseCampaignID reads back.
						cboCampaigns.Items.Add("(" + c.campaignID + ") " + c.campaignName);
						// Selecting the saved campaign as soon as it appears raises
						// SelectedIndexChanged, so populateLists runs inside this loop while later
						// campaigns are still being added.
						if(mCampaignID==c.campaignID) {
							cboCampaigns.SelectedIndex = cboCampaigns.Items.Count-1;
						}
					}

					// When the saved campaign is not among the results, the first one is selected,
					// which also loads its lists.
					if(cboCampaigns.SelectedIndex < 0 && cboCampaigns.Items.Count > 0) {
						cboCampaigns.SelectedIndex = 0;
					}
				} else {
					MessageBox.Show("There was an error communicating with the ObdaNor server.  Error: " + ret.errorDesc);	
				}
			} catch (Exception ex) {
                MessageBox.Show("Critical error!  There was an error connecting to the Internet.  Please make sure you are online.");
                MessageBox.Show(ex.StackTrace);
                MessageBox.Show(ex.Message);
                System.Console.Write(ex.ToString());
			}
		}

		/// <summary>
		/// Lists are fetched for the ID parsed from the combo text, so an empty combo asks for
		/// campaign 0. A null data array yields a single "[New List]" entry; an empty array leaves
		/// the combo empty. The first entry is selected before setListName may replace it.
		/// </summary>
		private void populateLists()
		{
			try {
				cboLists.Items.Clear();
                int campaignID = parseCampaignID(cboCampaigns.Text);

				MFProxyCheck.RALDADEX.RALDADEXServiceClient campaignService = new MFProxyCheck.RALDADEX.RALDADEXServiceClient(new System.ServiceModel.BasicHttpBinding(), new System.ServiceModel.EndpointAddress("http://" + txtMFURL.Text + "/services/RALDADEX"));

				MFProxyCheck.RALDADEX.CampaignLists ret = campaignService.getLists(txtMFKey.Text.Trim(), campaignID);
				if (ret.errorID != 1002) {
					if (ret.data != null) {
						foreach (MFProxyCheck.RALDADEX.CampaignListItem l in ret.data) {
							cboLists.Items.Add(l.listName);
						}
					} else {
						cboLists.Items.Add("[New List]");
					}
					if (cboLists.Items.Count > 0)
						cboLists.SelectedIndex = 0;
					// The saved campaign gets the saved list name back, as when the file was loaded.
					if (campaignID == mCampaignID)
						setListName(mListName);
				} else {
					MessageBox.Show("There was an error communicating with the ObdaNor server.  Error: " + ret.errorDesc);	
				}
			} catch (Exception ex) {
                MessageBox.Show("Critical error!  There was an error connecting to the Internet.  Please make sure you are online.");
                System.Console.Write(ex.ToString());
			}
		}

		/// <summary>
		/// Reads the whole file and splits it only on "\r\n", so a file with bare "\n" line ends is
		/// read as one line holding a single key. Lines without '=', or starting with it, are
		/// skipped. Keys are trimmed and upper-cased; values are trimmed. Any exception, including
		/// a missing file or Hashtable.Add meeting a duplicate key such as "apiKey" and "APIKEY",
		/// shows the error and returns null, rejecting the whole file.
		/// </summary>
		private static System.Collections.Hashtable readParametersFile(string filename) {
			
			try {
				System.Collections.Hashtable ht = new System.Collections.Hashtable();
				System.IO.StreamReader sr = new System.IO.StreamReader(filename);

				string content = sr.ReadToEnd();
				sr.Close();

				string[] lines = content.Split(new string[] { "\r\n" }, StringSplitOptions.None);
				for(int i=0;i<lines.Length;i++) {
					if(lines[i].IndexOf("=")>0) {
						// Only the first '=' separates key and value, so a value may itself contain
						// '=' (such as a key ending in "==").
						string[] keyValue = lines[i].Trim().Split(new char[] { '=' }, 2);

						String key = keyValue[0].Trim().ToUpper();
						String value = keyValue[1].Trim();

						ht.Add(key, value);
					}
				}
				return ht;
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString());
				return null;
			}
		}

        /// <summary>
        /// The IndexOf test keeps the prefix to a single "* "; writeParametersFile counts on those
        /// two characters when it removes the marker.
        /// </summary>
        private void setChangedFormCaption()
        {
            if (!onLoadFile)
			{
				if (FindForm().Text.IndexOf("*") == -1) {
					FindForm().Text = "* " + FindForm().Text;
				}
			}
        }

        /// <summary>
        /// A name absent from cboLists is appended and selected, so a saved list the service no
        /// longer returns still shows; a name already present is put into the combo text. The
        /// comparison is exact and case-sensitive.
        /// </summary>
        private void setListName(String _listName) {
			try {
				bool needToAdd = true;
				foreach(object o in cboLists.Items) {
					string s = (string)o;
					if (s==_listName) {
						needToAdd = false;
					}
				}
				
				if(needToAdd) {
					cboLists.Items.Add(_listName);
					cboLists.SelectedIndex = cboLists.Items.Count-1;
				} else {
					cboLists.Text = _listName;
				}
			} catch (Exception ){}
		}

		/// <summary>
		/// File.WriteAllText creates or overwrites the file in one call; on failure the user sees a
		/// message and the caller gets false.
		/// </summary>
		private bool writeFile(string _filename, String _contents) {
			try {
                File.WriteAllText(_filename, _contents);
                return true;
			} catch(Exception ex) {
				MessageBox.Show("Error!  Unable to write the parameters file.  Please check that you have permission to write to the location you have selected.", "Error!");
				System.Console.Write(ex.ToString());
				return false;
			}
		}

		/// <summary>
		/// Writes each setting as a "key=value" line ending in "\r\n", the separator
		/// readParametersFile splits on; key case doesn't matter because the reader upper-cases it.
		/// Values are written as typed, and the barcode fields are written even when useBarcode is
		/// false. An empty _filename means mParamLocation.
		/// </summary>
		public bool writeParametersFile(string _filename) {

			string onlinePreview;
			if (rbPreviewON.Checked)
				onlinePreview="true";
			else
				onlinePreview="false";

			string onlineProd;
			if (rbProdON.Checked)
				onlineProd="true";
			else
				onlineProd="false";

			string usePassword;
			if (chkUsePassword.Checked)
				usePassword = "true";
			else
				usePassword = "false";

			string useHilight, useUnderline;
			if (chkHilightName.Checked)
				useHilight = "true";
			else
				useHilight = "false";

			if (chkUseUnderline.Checked)
				useUnderline = "true";
			else
				useUnderline = "false";

            string usePURL;
            if (chkUsePURL.Checked)
                usePURL = "true";
            else
                usePURL = "false";

            string paramFileContent = "";
			paramFileContent+="apiKey="+txtMFKey.Text+"\r\n";
			paramFileContent+="apiURL="+txtMFURL.Text+"\r\n";
            paramFileContent += "usePURL=" + usePURL + "\r\n";

			string _strCampaignID = "";
			// With no campaign shown, as when the file was opened but Refresh never pressed, the
			// loaded ID is kept; a file saved with campaignID=42 stays 42 instead of becoming 0.
			if(cboCampaigns.Text=="")
				_strCampaignID = mCampaignID.ToString();
			else
				_strCampaignID = parseCampaignID(cboCampaigns.Text).ToString();

			paramFileContent+="campaignID="+_strCampaignID+"\r\n";
			paramFileContent+="listName="+cboLists.Text+"\r\n";
			paramFileContent+="domain="+txtDomain.Text+"\r\n";
			paramFileContent+="PURLFontName="+txtPURLFontName.Text+"\r\n";
			paramFileContent+="PURLFontSize="+txtPURLFontSize.Text+"\r\n";

            paramFileContent += "PURLHLFontName=" + txtPURLHLFontName.Text + "\r\n";
            paramFileContent += "PURLHLFontSize=" + txtPURLHLFontSize.Text + "\r\n";

            paramFileContent += "PURLTextShiftX=" + txtPURLFontShiftX.Text + "\r\n";
            paramFileContent += "PURLTextShiftY=" + txtPURLFontShiftY.Text + "\r\n";
            paramFileContent += "PURLFontColorC=" + txtPURLFontC.Text + "\r\n";
            paramFileContent += "PURLFontColorM=" + txtPURLFontM.Text + "\r\n";
            paramFileContent += "PURLFontColorY=" + txtPURLFontY.Text + "\r\n";
            paramFileContent += "PURLFontColorK=" + txtPURLFontK.Text + "\r\n";
            paramFileContent += "PassFontName=" + txtPassFontName.Text + "\r\n";
            paramFileContent += "PassFontSize=" + txtPassFontSize.Text + "\r\n";
            paramFileContent += "PassTextShiftX=" + txtPassFontShiftX.Text + "\r\n";
            paramFileContent += "PassTextShiftY=" + txtPassFontShiftY.Text + "\r\n";
            paramFileContent += "PassFontColorC=" + txtPassFontC.Text + "\r\n";
            paramFileContent += "PassFontColorM=" + txtPassFontM.Text + "\r\n";
            paramFileContent += "PassFontColorY=" + txtPassFontY.Text + "\r\n";
            paramFileContent += "PassFontColorK=" + txtPassFontK.Text + "\r\n";
            
			paramFileContent+="onlinePreview="+onlinePreview+"\r\n";
			paramFileContent+="onlineProd="+onlineProd+"\r\n";
            paramFileContent += "usePassword=" + usePassword + "\r\n";
            paramFileContent += "useHilight=" + useHilight + "\r\n";
            paramFileContent += "useUnderline=" + useUnderline + "\r\n";
            paramFileContent += "fieldList=" + txtFieldList.Text + "\r\n";
            // A bool concatenates as "True" or "False", unlike the lowercase flags above; getBool
            // reads both.
            paramFileContent += "useBarcode=" + chkUseBarcode.Checked + "\r\n";
            paramFileContent += "CodeSize=" + txtCodeSize.Text + "\r\n";
            paramFileContent += "CodeShiftX=" + txtCodeShiftX.Text + "\r\n";
            paramFileContent += "CodeShiftY=" + txtCodeShiftY.Text + "\r\n";
            paramFileContent += "CodeColorC=" + txtCodeColorC.Text + "\r\n";
            paramFileContent += "CodeColorM=" + txtCodeColorM.Text + "\r\n";
            paramFileContent += "CodeColorY=" + txtCodeColorY.Text + "\r\n";
            paramFileContent += "CodeColorK=" + txtCodeColorK.Text + "\r\n";
            paramFileContent += "BGCodeColorC=" + txtBGCodeColorC.Text + "\r\n";
            paramFileContent += "BGCodeColorM=" + txtBGCodeColorM.Text + "\r\n";
            paramFileContent += "BGCodeColorY=" + txtBGCodeColorY.Text + "\r\n";
            paramFileContent += "BGCodeColorK=" + txtBGCodeColorK.Text + "\r\n";

			bool written;
			if(_filename=="") {
				written = writeFile(mParamLocation, paramFileContent);
			} else {
				written = writeFile(_filename, paramFileContent);
			}
			// A failed write keeps the unsaved marker.
			if (!written)
				return false;

            // Any '*' counts as the marker, and the first two characters are cut as the "* "
            // prefix: "* Mail.txt - PURL Generator Settings 1.09" becomes "Mail.txt - PURL
            // Generator Settings 1.09".
            string captn = this.FindForm().Text;
            if (captn.IndexOf('*') >= 0)
            {
                captn = captn.Substring(2, captn.Length - 2);
                this.FindForm().Text = captn;
            }
            
            return true;
		}

		#endregion

        /// <summary>
        /// Math.Round rounds halves to even by default, so a 10.5 pt font is stored as 10 and an
        /// 11.5 pt one as 12.
        /// </summary>
        private void btnSelectFont1_Click_1(object sender, EventArgs e)
        {
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                txtPURLFontName.Text = fontDialog1.Font.Name;
                
                //round the decimal number and store it for display
                txtPURLFontSize.Text = Math.Round(fontDialog1.Font.Size).ToString();
            }
        }

        /// <summary>
        /// Same as btnSelectFont1_Click_1, for the password font, with the same rounding of the
        /// size.
        /// </summary>
        private void btnSelectFont2_Click_1(object sender, EventArgs e)
        {
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                txtPassFontName.Text = fontDialog1.Font.Name;

                //round the decimal number and store it for display
                txtPassFontSize.Text = Math.Round(fontDialog1.Font.Size).ToString();
            }
        }

        private void sfd1_FileOk(object sender, CancelEventArgs e)
        {

        }

        private void fontDialog1_Apply(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the Fields dialog modally on the current list and copies its list back however the
        /// dialog closed; the caption is then marked changed even if the list came back the same.
        /// txtFieldList is read-only, so this dialog is the way to edit it.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Fields f = new Fields();
            f.init(txtFieldList.Text);
            f.ShowDialog();
            txtFieldList.Text = f.getFieldList();

            setChangedFormCaption();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                txtPURLHLFontName.Text = fontDialog1.Font.Name;

                //round the decimal number and store it for display
                txtPURLHLFontSize.Text = Math.Round(fontDialog1.Font.Size).ToString();
            }
        }

        /// <summary>
        /// Enabled follows the check box, so the highlight font boxes can be edited only while
        /// highlighting is on.
        /// </summary>
        private void updateHilightState()
        {
            txtPURLHLFontName.Enabled = chkHilightName.Checked;
            txtPURLHLFontSize.Enabled = chkHilightName.Checked;
        }

        private void chkHilightName_CheckedChanged(object sender, EventArgs e)
        {
            updateHilightState();
            setChangedFormCaption();
        }
        
        private void updateUnderLineState()
        {

        }

        private void chkUsePURL_CheckedChanged(object sender, EventArgs e)
        {
            updateUsePURLState();
            setChangedFormCaption();
        }

        /// <summary>
        /// Disabling groupBoxPURL disables every control in it; chkUsePURL sits on the tab page
        /// outside the group, so it stays usable to switch the group back on.
        /// </summary>
        private void updateUsePURLState()
        {
            groupBoxPURL.Enabled = this.chkUsePURL.Checked;
        }

        private void chkUseUnderline_CheckedChanged(object sender, EventArgs e)
        {
            updateUnderLineState();
            setChangedFormCaption();
        }

        /// <summary>
        /// Only the text boxes follow the flag; chkUsePassword and the color button in the same
        /// group stay enabled.
        /// </summary>
        private void updatePasswordState(bool value)
        {
            txtPassFontC.Enabled = value;
            txtPassFontK.Enabled = value;
            txtPassFontM.Enabled = value;
            txtPassFontY.Enabled = value;
			txtPassFontName.Enabled = value;
			txtPassFontShiftX.Enabled = value;
			txtPassFontShiftY.Enabled = value;
			txtPassFontSize.Enabled = value;
        }

        /// <summary>
        /// Same for the barcode boxes; chkUseBarcode and the color and Test buttons stay enabled.
        /// </summary>
        private void updateBarcodeState(bool value)
        {
            txtCodeSize.Enabled = value;
            txtCodeShiftX.Enabled = value;
            txtCodeShiftY.Enabled = value;
			txtCodeColorC.Enabled = value;
			txtCodeColorM.Enabled = value;
			txtCodeColorK.Enabled = value;
			txtCodeColorY.Enabled = value;

            txtBGCodeColorC.Enabled = value;
            txtBGCodeColorM.Enabled = value;
            txtBGCodeColorK.Enabled = value;
            txtBGCodeColorY.Enabled = value;
        }

        private void chkUsePassword_CheckedChanged(object sender, EventArgs e)
        {
            updatePasswordState(chkUsePassword.Checked);
            setChangedFormCaption();
        }

        /// <summary>
        /// Black code on a white background.
        /// </summary>
        public static Image createBarcode(string txt, int scale)
        {
            return createBarcode(txt, scale, Color.Black, Color.White);
        }

        /// <summary>
        /// Fixes QR version 7 in byte mode and picks the error-correction level from the text size:
        /// under 64 gets H, under 86 Q, under 122 M, under 154 L, and 154 or more returns null,
        /// which callers must handle. Size is the character count, or the UTF-16 byte count when
        /// QRCodeUtility.IsUniCode reports the text as Unicode; 40 such characters then count as 80
        /// and get Q.
        /// </summary>
        public static Image createBarcode(string txt, int scale, Color fgColor, Color bgColor)
        {
            ThoughtWorks.QRCode.Codec.QRCodeEncoder encoder = new ThoughtWorks.QRCode.Codec.QRCodeEncoder();
            encoder.QRCodeEncodeMode = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ENCODE_MODE.BYTE;

            encoder.QRCodeScale = scale;
            encoder.QRCodeVersion = 7;
            encoder.QRCodeForegroundColor = fgColor;
            encoder.QRCodeBackgroundColor = bgColor;

            // Get size
            int size = txt.Length;
            
            // Correct for unicode byte size
            if (ThoughtWorks.QRCode.Codec.Util.QRCodeUtility.IsUniCode(txt))
            {
                size = System.Text.Encoding.Unicode.GetByteCount(txt);
            }

            if (size < 64)
            {
                encoder.QRCodeErrorCorrect = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.H;
            }
            else if (size < 86)
            {
                encoder.QRCodeErrorCorrect = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.Q;
            }
            else if (size < 122)
            {
                encoder.QRCodeErrorCorrect = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.M;
            }
            else if (size < 154)
            {
                encoder.QRCodeErrorCorrect = ThoughtWorks.QRCode.Codec.QRCodeEncoder.ERROR_CORRECTION.L;
            }
            else
            {
                return null;
            }

            Image src = encoder.Encode(txt);

            // Adds a border of 2*scale pixels on each side. With scale 3 the canvas is the encoded
            // width or height minus 1, plus 12, and the code is drawn at (6, 6) over the
            // background fill.
            Bitmap saveto = new Bitmap((src.Width - 1) + 4 * scale, (src.Height - 1) + 4 * scale);
            using (Graphics g = Graphics.FromImage(saveto))
            using (SolidBrush brush = new SolidBrush(bgColor))
            {
                g.FillRectangle(brush, 0, 0, saveto.Width, saveto.Height);
                g.DrawImage(src, new Point(2 * scale, 2 * scale));
            }
            // The intermediate image is disposed; the caller owns the returned bitmap.
            src.Dispose();
            return saveto;
        }

        /// <summary>
        /// Scales each channel fraction by 255, truncates it and writes two uppercase hex digits in
        /// C, M, Y, K order: C=0.5, M=0, Y=0, K=1 gives 127, 0, 0, 255, so "7F0000FF". Inputs are
        /// expected in 0..1.
        /// </summary>
        public static string CMYKToPostScriptString(adobe_color_picker_clone_part_1.AdobeColors.CMYK color)
        {
            int c = (int)(color.C * 255);
            int m = (int)(color.M * 255);
            int y = (int)(color.Y * 255);
            int k = (int)(color.K * 255);


            return c.ToString("X2") + m.ToString("X2") + y.ToString("X2") + k.ToString("X2");
        }


        /// <summary>
        /// When K is larger than any one of C, M or Y, K is added to all three before CMYK_to_RGB:
        /// C=0.2, M=0, Y=0, K=0.5 becomes C=0.7, M=0.5, Y=0.5, K=0.5. Otherwise the color passes
        /// through as given.
        /// </summary>
        public static Color CMYKToRGB(adobe_color_picker_clone_part_1.AdobeColors.CMYK color)
        {
            adobe_color_picker_clone_part_1.AdobeColors.CMYK correctedColor = color;

            if (correctedColor.K > correctedColor.C || correctedColor.K > correctedColor.M || correctedColor.K > correctedColor.Y) 
            {
                correctedColor.C = correctedColor.C + correctedColor.K;
                correctedColor.M = correctedColor.M + correctedColor.K;
                correctedColor.Y = correctedColor.Y + correctedColor.K;
            }


            return adobe_color_picker_clone_part_1.AdobeColors.CMYK_to_RGB(correctedColor);
        }

        /// <summary>
        /// Draws the code at scale 1 in black on white, then walks every pixel row by row. A pure
        /// black pixel emits the foreground's 8 hex digits and any other pixel the background's;
        /// each row ends with "\n". The 2-pixel border from createBarcode comes out as background,
        /// and text too long for a code gives an empty string.
        /// </summary>
        public static string createPostScriptImageData(string txt, adobe_color_picker_clone_part_1.AdobeColors.CMYK fgColor, adobe_color_picker_clone_part_1.AdobeColors.CMYK bgColor)
        {
            string fg = CMYKToPostScriptString(fgColor);
            string bg = CMYKToPostScriptString(bgColor);
            
            string ret = "";
            Image img = createBarcode(txt, 1, System.Drawing.Color.Black, System.Drawing.Color.White);

            if (img != null)
            {
                Bitmap imgBitmap = new Bitmap(img);

                for (int y = 0; y < img.Height; y++)
                {
                    for (int x = 0; x < img.Width; x++)
                    {
                        System.Drawing.Color pixel = imgBitmap.GetPixel(x, y);
                        if (pixel.ToArgb() == System.Drawing.Color.Black.ToArgb())
                            ret += fg;
                        else
                            ret += bg;
                    }
                    ret += "\n";
                }
            }

            return ret;
        }

        /// <summary>
        /// Needs the whole form to be valid, API fields included, before previewing. Box
        /// percentages become fractions (55 gives 0.55), and the picture is drawn at scale 3 in the
        /// converted RGB colors. Text too long for a code leaves picEncode empty. The hex data goes
        /// to txtDebug, which sits on the tab the constructor removes.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            if (isFormValid())
            {
                string barcodeText = this.txtBarcodePreview.Text;

                adobe_color_picker_clone_part_1.AdobeColors.CMYK fgColor = new adobe_color_picker_clone_part_1.AdobeColors.CMYK();
                fgColor.C = getInt(txtCodeColorC.Text, 0) / 100.0;
                fgColor.M = getInt(txtCodeColorM.Text, 0) / 100.0;
                fgColor.Y = getInt(txtCodeColorY.Text, 0) / 100.0;
                fgColor.K = getInt(txtCodeColorK.Text, 0) / 100.0;

                adobe_color_picker_clone_part_1.AdobeColors.CMYK bgColor = new adobe_color_picker_clone_part_1.AdobeColors.CMYK();
                bgColor.C = getInt(txtBGCodeColorC.Text, 0) / 100.0;
                bgColor.M = getInt(txtBGCodeColorM.Text, 0) / 100.0;
                bgColor.Y = getInt(txtBGCodeColorY.Text, 0) / 100.0;
                bgColor.K = getInt(txtBGCodeColorK.Text, 0) / 100.0;

                Color newFgColor = CMYKToRGB(fgColor);
                Color newBgColor = CMYKToRGB(bgColor);

                picEncode.Image = createBarcode(barcodeText, 3, newFgColor, newBgColor);

                txtDebug.AppendText(createPostScriptImageData(barcodeText, fgColor, bgColor));

            }

            
        }

        private void chkUseBarcode_CheckedChanged(object sender, EventArgs e)
        {
            updateBarcodeState(chkUseBarcode.Checked);
            setChangedFormCaption();
        }

        /// <summary>
        /// Shared Click handler of all four ON/OFF radio buttons.
        /// </summary>
        private void rbPreviewON_Click(object sender, EventArgs e)
        {
            setChangedFormCaption();
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        private void Editor_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only the "*" marker triggers the question: No cancels the close, and Yes lets it go on.
        /// This also runs for btnCancel, whose handler calls Close.
        /// </summary>
        private void Editor_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = false;
            if (FindForm().Text.IndexOf('*') >= 0)
            {
                DialogResult result = MessageBox.Show("You have not saved your changes.  Are you sure you want to close?", programName, MessageBoxButtons.YesNo);
                switch (result)
                {
                    case DialogResult.Yes: break;
                    case DialogResult.No:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// The picker opens on the current box values; only OK writes back and marks the caption
        /// changed.
        /// </summary>
        private void colorPicker(Button btn, TextBox C, TextBox M, TextBox Y, TextBox K)
        {

            adobe_color_picker_clone_part_1.AdobeColors.CMYK color = new adobe_color_picker_clone_part_1.AdobeColors.CMYK();
            // The boxes hold whole percentages, while the picker takes fractions. For example 55
            // becomes 0.55; an empty or non-numeric box gives 0.
            color.C = getInt(C.Text, 0) / 100.0;
            color.M = getInt(M.Text, 0) / 100.0;
            color.Y = getInt(Y.Text, 0) / 100.0;
            color.K = getInt(K.Text, 0) / 100.0;

            adobe_color_picker_clone_part_1.frmColorPicker colorPicker = new adobe_color_picker_clone_part_1.frmColorPicker(color);
            if (colorPicker.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                color = colorPicker.PrimaryCMYKColor();
                // Fractions go back to whole percentages by truncation, so 0.559 becomes 55, not
                // 56.
                C.Text = ((int)(color.C * 100)).ToString();
                M.Text = ((int)(color.M * 100)).ToString();
                Y.Text = ((int)(color.Y * 100)).ToString();
                K.Text = ((int)(color.K * 100)).ToString();
                setChangedFormCaption();
            }

        }

        private void updateButtonColorPicker(Button btn, TextBox C, TextBox M, TextBox Y, TextBox K)
        {
           
            
        }

        private void btnFontColorPicker_Click(object sender, EventArgs e)
        {
            colorPicker(btnFontColorPicker, txtPURLFontC, txtPURLFontM, txtPURLFontY, txtPURLFontK);
        }

        private void btnPasswordColorPicker_Click(object sender, EventArgs e)
        {
            colorPicker(btnPasswordColorPicker, txtPassFontC, txtPassFontM, txtPassFontY, txtPassFontK);
        }

        private void btnBarcodeColorPicker_Click(object sender, EventArgs e)
        {
            colorPicker(btnBarcodeColorPicker, txtCodeColorC, txtCodeColorM, txtCodeColorY, txtCodeColorK);
        }

        private void txtBarcodePreview_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The barcode background uses the same picker on its own four boxes.
        /// </summary>
        private void btnBarcodeBGColorPicker_Click(object sender, EventArgs e)
        {
            colorPicker(btnBarcodeBGColorPicker, txtBGCodeColorC, txtBGCodeColorM, txtBGCodeColorY, txtBGCodeColorK);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            string debugText = "121 1111 '";
            debugText = debugText.Replace(" ", "");
            debugText = debugText.Replace("'", "");
            debugText = debugText.Replace(",", "");
            debugText = debugText.Replace("!", "");
            debugText = debugText.Replace("@", "");
            
            MessageBox.Show(debugText);
        }

		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.TextBox txtMFKey;
		private System.Windows.Forms.TextBox txtMFURL;
		private System.Windows.Forms.GroupBox groupBox5;
		/// <summary>
		/// Editable combo: its text, typed or selected, is saved as listName.
		/// </summary>
		private System.Windows.Forms.ComboBox cboLists;
		/// <summary>
		/// DropDownList style, so its text can only be one of the "(id) name" items or empty, which
		/// parseCampaignID depends on.
		/// </summary>
		private System.Windows.Forms.ComboBox cboCampaigns;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Button btnSaveAs;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.RadioButton rbPreviewON;
		private System.Windows.Forms.Label label58;
		private System.Windows.Forms.Label label57;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.RadioButton rbProdOFF;
		private System.Windows.Forms.RadioButton rbProdON;
		private System.Windows.Forms.RadioButton rbPreviewOFF;
		private System.Windows.Forms.SaveFileDialog sfd1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtDomain;
        private System.Windows.Forms.Button btnRefresh;
        /// <summary>
        /// Multiline and read-only; changed only through button1_Click.
        /// </summary>
        private System.Windows.Forms.TextBox txtFieldList;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.FontDialog fontDialog1;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// A Label despite its prefix; btnRefresh_Click writes the loading status into it.
        /// </summary>
        private System.Windows.Forms.Label txtOnlineStatus;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabPURL;
        private System.Windows.Forms.TabPage tabPassword;
        private System.Windows.Forms.GroupBox groupBoxPURL;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtLineHeight;
        private System.Windows.Forms.TextBox txtLineWidth;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtPURLHLFontSize;
        private System.Windows.Forms.TextBox txtPURLHLFontName;
        private System.Windows.Forms.CheckBox chkHilightName;
        private System.Windows.Forms.CheckBox chkUseUnderline;
        private System.Windows.Forms.Button btnSelectFont1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox txtPURLFontK;
        private System.Windows.Forms.TextBox txtPURLFontY;
        private System.Windows.Forms.TextBox txtPURLFontM;
        private System.Windows.Forms.TextBox txtPURLFontC;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtPURLFontShiftY;
        private System.Windows.Forms.TextBox txtPURLFontShiftX;
        private System.Windows.Forms.TextBox txtPURLFontSize;
        private System.Windows.Forms.TextBox txtPURLFontName;
        private System.Windows.Forms.GroupBox groupBoxPassword;
        private System.Windows.Forms.CheckBox chkUsePassword;
        private System.Windows.Forms.Button btnSelectFont2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.TextBox txtPassFontK;
        private System.Windows.Forms.TextBox txtPassFontY;
        private System.Windows.Forms.TextBox txtPassFontM;
        private System.Windows.Forms.TextBox txtPassFontC;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.TextBox txtPassFontShiftY;
        private System.Windows.Forms.TextBox txtPassFontShiftX;
        private System.Windows.Forms.TextBox txtPassFontSize;
        private System.Windows.Forms.TextBox txtPassFontName;
        private System.Windows.Forms.TabPage tabBarcode;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.CheckBox chkUseBarcode;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.TextBox txtCodeColorK;
		private System.Windows.Forms.TextBox txtCodeColorY;
		private System.Windows.Forms.TextBox txtCodeColorM;
		private System.Windows.Forms.TextBox txtCodeColorC;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox txtCodeShiftY;
        private System.Windows.Forms.TextBox txtCodeShiftX;
        private System.Windows.Forms.TextBox txtCodeSize;
        private System.Windows.Forms.PictureBox picEncode;
        private System.Windows.Forms.TextBox txtBarcodePreview;
        /// <summary>
        /// Created with the other tabs, then removed from tabMain by the constructor, so txtDebug
        /// is never shown.
        /// </summary>
        private System.Windows.Forms.TabPage tabDebug;
        private System.Windows.Forms.RichTextBox txtDebug;
        private System.Windows.Forms.Button btnFontColorPicker;
        private System.Windows.Forms.Button btnPasswordColorPicker;
        private System.Windows.Forms.Button btnBarcodeColorPicker;
        private System.Windows.Forms.Button btnBarcodeBGColorPicker;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtBGCodeColorY;
        private System.Windows.Forms.TextBox txtBGCodeColorM;
        private System.Windows.Forms.TextBox txtBGCodeColorC;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtBGCodeColorK;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.CheckBox chkUsePURL;
        
        /// <summary>
        /// Builds and lays out every control and wires most handlers. The defaults set here (code
        /// size 72, shift and color values 0, preview text) stay in place whenever loadFile skips
        /// the barcode keys. cboCampaigns.SelectedIndexChanged is wired later, by addEvents.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button4 = new System.Windows.Forms.Button();
            this.txtOnlineStatus = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.txtMFKey = new System.Windows.Forms.TextBox();
            this.txtMFURL = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.button1 = new System.Windows.Forms.Button();
            this.txtFieldList = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.cboLists = new System.Windows.Forms.ComboBox();
            this.cboCampaigns = new System.Windows.Forms.ComboBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label58 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rbProdOFF = new System.Windows.Forms.RadioButton();
            this.rbProdON = new System.Windows.Forms.RadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rbPreviewOFF = new System.Windows.Forms.RadioButton();
            this.rbPreviewON = new System.Windows.Forms.RadioButton();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnSaveAs = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.sfd1 = new System.Windows.Forms.SaveFileDialog();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDomain = new System.Windows.Forms.TextBox();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabPURL = new System.Windows.Forms.TabPage();
            this.groupBoxPURL = new System.Windows.Forms.GroupBox();
            this.btnFontColorPicker = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtLineHeight = new System.Windows.Forms.TextBox();
            this.txtLineWidth = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtPURLHLFontSize = new System.Windows.Forms.TextBox();
            this.txtPURLHLFontName = new System.Windows.Forms.TextBox();
            this.chkHilightName = new System.Windows.Forms.CheckBox();
            this.chkUseUnderline = new System.Windows.Forms.CheckBox();
            this.btnSelectFont1 = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.txtPURLFontK = new System.Windows.Forms.TextBox();
            this.txtPURLFontY = new System.Windows.Forms.TextBox();
            this.txtPURLFontM = new System.Windows.Forms.TextBox();
            this.txtPURLFontC = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txtPURLFontShiftY = new System.Windows.Forms.TextBox();
            this.txtPURLFontShiftX = new System.Windows.Forms.TextBox();
            this.txtPURLFontSize = new System.Windows.Forms.TextBox();
            this.txtPURLFontName = new System.Windows.Forms.TextBox();
            this.tabPassword = new System.Windows.Forms.TabPage();
            this.groupBoxPassword = new System.Windows.Forms.GroupBox();
            this.btnPasswordColorPicker = new System.Windows.Forms.Button();
            this.chkUsePassword = new System.Windows.Forms.CheckBox();
            this.btnSelectFont2 = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.txtPassFontK = new System.Windows.Forms.TextBox();
            this.txtPassFontY = new System.Windows.Forms.TextBox();
            this.txtPassFontM = new System.Windows.Forms.TextBox();
            this.txtPassFontC = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.txtPassFontShiftY = new System.Windows.Forms.TextBox();
            this.txtPassFontShiftX = new System.Windows.Forms.TextBox();
            this.txtPassFontSize = new System.Windows.Forms.TextBox();
            this.txtPassFontName = new System.Windows.Forms.TextBox();
            this.tabBarcode = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnBarcodeBGColorPicker = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtBGCodeColorK = new System.Windows.Forms.TextBox();
            this.txtBGCodeColorY = new System.Windows.Forms.TextBox();
            this.txtBGCodeColorM = new System.Windows.Forms.TextBox();
            this.txtBGCodeColorC = new System.Windows.Forms.TextBox();
            this.btnBarcodeColorPicker = new System.Windows.Forms.Button();
            this.txtBarcodePreview = new System.Windows.Forms.TextBox();
            this.picEncode = new System.Windows.Forms.PictureBox();
            this.button3 = new System.Windows.Forms.Button();
            this.chkUseBarcode = new System.Windows.Forms.CheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.txtCodeColorK = new System.Windows.Forms.TextBox();
            this.txtCodeColorY = new System.Windows.Forms.TextBox();
            this.txtCodeColorM = new System.Windows.Forms.TextBox();
            this.txtCodeColorC = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.txtCodeShiftY = new System.Windows.Forms.TextBox();
            this.txtCodeShiftX = new System.Windows.Forms.TextBox();
            this.txtCodeSize = new System.Windows.Forms.TextBox();
            this.tabDebug = new System.Windows.Forms.TabPage();
            this.txtDebug = new System.Windows.Forms.RichTextBox();
            this.chkUsePURL = new System.Windows.Forms.CheckBox();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabPURL.SuspendLayout();
            this.groupBoxPURL.SuspendLayout();
            this.tabPassword.SuspendLayout();
            this.groupBoxPassword.SuspendLayout();
            this.tabBarcode.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEncode)).BeginInit();
            this.tabDebug.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button4);
            this.groupBox4.Controls.Add(this.txtOnlineStatus);
            this.groupBox4.Controls.Add(this.btnRefresh);
            this.groupBox4.Controls.Add(this.label34);
            this.groupBox4.Controls.Add(this.label33);
            this.groupBox4.Controls.Add(this.txtMFKey);
            this.groupBox4.Controls.Add(this.txtMFURL);
            this.groupBox4.Location = new System.Drawing.Point(11, 1);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(381, 66);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "API Settings";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(288, 37);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 6;
            this.button4.Text = "Debug";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // txtOnlineStatus
            // 
            this.txtOnlineStatus.Location = new System.Drawing.Point(287, 41);
            this.txtOnlineStatus.Name = "txtOnlineStatus";
            this.txtOnlineStatus.Size = new System.Drawing.Size(76, 17);
            this.txtOnlineStatus.TabIndex = 5;
            this.txtOnlineStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(288, 13);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(12, 41);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(91, 13);
            this.label34.TabIndex = 3;
            this.label34.Text = "ObdaNor API Key:";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(28, 18);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(75, 13);
            this.label33.TabIndex = 2;
            this.label33.Text = "ObdaNor URL:";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMFKey
            // 
            this.txtMFKey.Location = new System.Drawing.Point(122, 38);
            this.txtMFKey.Name = "txtMFKey";
            this.txtMFKey.Size = new System.Drawing.Size(155, 20);
            this.txtMFKey.TabIndex = 1;
            this.txtMFKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtMFURL
            // 
            this.txtMFURL.Location = new System.Drawing.Point(122, 15);
            this.txtMFURL.Name = "txtMFURL";
            this.txtMFURL.Size = new System.Drawing.Size(155, 20);
            this.txtMFURL.TabIndex = 0;
            this.txtMFURL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.button1);
            this.groupBox5.Controls.Add(this.txtFieldList);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.label36);
            this.groupBox5.Controls.Add(this.label35);
            this.groupBox5.Controls.Add(this.cboLists);
            this.groupBox5.Controls.Add(this.cboCampaigns);
            this.groupBox5.Location = new System.Drawing.Point(11, 67);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(381, 129);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Campaign Settings";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(311, 68);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(52, 27);
            this.button1.TabIndex = 6;
            this.button1.Text = "Modify";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtFieldList
            // 
            this.txtFieldList.Location = new System.Drawing.Point(122, 68);
            this.txtFieldList.Multiline = true;
            this.txtFieldList.Name = "txtFieldList";
            this.txtFieldList.ReadOnly = true;
            this.txtFieldList.Size = new System.Drawing.Size(183, 55);
            this.txtFieldList.TabIndex = 5;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(51, 68);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(51, 13);
            this.label16.TabIndex = 4;
            this.label16.Text = "Field List:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(46, 44);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(57, 13);
            this.label36.TabIndex = 3;
            this.label36.Text = "List Name:";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(15, 20);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(88, 13);
            this.label35.TabIndex = 2;
            this.label35.Text = "Campaign Name:";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cboLists
            // 
            this.cboLists.FormattingEnabled = true;
            this.cboLists.Location = new System.Drawing.Point(122, 41);
            this.cboLists.Name = "cboLists";
            this.cboLists.Size = new System.Drawing.Size(241, 21);
            this.cboLists.TabIndex = 1;
            // 
            // cboCampaigns
            // 
            this.cboCampaigns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCampaigns.FormattingEnabled = true;
            this.cboCampaigns.Location = new System.Drawing.Point(122, 17);
            this.cboCampaigns.Name = "cboCampaigns";
            this.cboCampaigns.Size = new System.Drawing.Size(241, 21);
            this.cboCampaigns.TabIndex = 0;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.label58);
            this.groupBox8.Controls.Add(this.label57);
            this.groupBox8.Controls.Add(this.panel5);
            this.groupBox8.Controls.Add(this.panel4);
            this.groupBox8.Location = new System.Drawing.Point(11, 530);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(381, 68);
            this.groupBox8.TabIndex = 19;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "PURL Generator Settings";
            // 
            // label58
            // 
            this.label58.AutoSize = true;
            this.label58.Location = new System.Drawing.Point(10, 43);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(94, 13);
            this.label58.TabIndex = 5;
            this.label58.Text = "Online Production:";
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.Location = new System.Drawing.Point(23, 19);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(81, 13);
            this.label57.TabIndex = 4;
            this.label57.Text = "Online Preview:";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.rbProdOFF);
            this.panel5.Controls.Add(this.rbProdON);
            this.panel5.Location = new System.Drawing.Point(120, 37);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(156, 24);
            this.panel5.TabIndex = 2;
            // 
            // rbProdOFF
            // 
            this.rbProdOFF.AutoSize = true;
            this.rbProdOFF.Location = new System.Drawing.Point(80, 4);
            this.rbProdOFF.Name = "rbProdOFF";
            this.rbProdOFF.Size = new System.Drawing.Size(45, 17);
            this.rbProdOFF.TabIndex = 1;
            this.rbProdOFF.TabStop = true;
            this.rbProdOFF.Text = "OFF";
            this.rbProdOFF.UseVisualStyleBackColor = true;
            this.rbProdOFF.Click += new System.EventHandler(this.rbPreviewON_Click);
            // 
            // rbProdON
            // 
            this.rbProdON.AutoSize = true;
            this.rbProdON.Location = new System.Drawing.Point(15, 4);
            this.rbProdON.Name = "rbProdON";
            this.rbProdON.Size = new System.Drawing.Size(41, 17);
            this.rbProdON.TabIndex = 0;
            this.rbProdON.TabStop = true;
            this.rbProdON.Text = "ON";
            this.rbProdON.UseVisualStyleBackColor = true;
            this.rbProdON.Click += new System.EventHandler(this.rbPreviewON_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rbPreviewOFF);
            this.panel4.Controls.Add(this.rbPreviewON);
            this.panel4.Location = new System.Drawing.Point(120, 11);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(156, 24);
            this.panel4.TabIndex = 0;
            // 
            // rbPreviewOFF
            // 
            this.rbPreviewOFF.AutoSize = true;
            this.rbPreviewOFF.Location = new System.Drawing.Point(80, 4);
            this.rbPreviewOFF.Name = "rbPreviewOFF";
            this.rbPreviewOFF.Size = new System.Drawing.Size(45, 17);
            this.rbPreviewOFF.TabIndex = 1;
            this.rbPreviewOFF.TabStop = true;
            this.rbPreviewOFF.Text = "OFF";
            this.rbPreviewOFF.UseVisualStyleBackColor = true;
            this.rbPreviewOFF.Click += new System.EventHandler(this.rbPreviewON_Click);
            // 
            // rbPreviewON
            // 
            this.rbPreviewON.AutoSize = true;
            this.rbPreviewON.Location = new System.Drawing.Point(15, 4);
            this.rbPreviewON.Name = "rbPreviewON";
            this.rbPreviewON.Size = new System.Drawing.Size(41, 17);
            this.rbPreviewON.TabIndex = 0;
            this.rbPreviewON.TabStop = true;
            this.rbPreviewON.Text = "ON";
            this.rbPreviewON.UseVisualStyleBackColor = true;
            this.rbPreviewON.Click += new System.EventHandler(this.rbPreviewON_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(13, 610);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 22);
            this.btnSave.TabIndex = 20;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveAs
            // 
            this.btnSaveAs.Location = new System.Drawing.Point(94, 610);
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Size = new System.Drawing.Size(75, 22);
            this.btnSaveAs.TabIndex = 21;
            this.btnSaveAs.Text = "Save &As";
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(318, 610);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 22);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Text = "&Close";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // sfd1
            // 
            this.sfd1.FileOk += new System.ComponentModel.CancelEventHandler(this.sfd1_FileOk);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtDomain);
            this.groupBox1.Location = new System.Drawing.Point(11, 483);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(381, 41);
            this.groupBox1.TabIndex = 23;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Offline Settings";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Offline Domain:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDomain
            // 
            this.txtDomain.Location = new System.Drawing.Point(121, 13);
            this.txtDomain.Name = "txtDomain";
            this.txtDomain.Size = new System.Drawing.Size(230, 20);
            this.txtDomain.TabIndex = 0;
            this.txtDomain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // fontDialog1
            // 
            this.fontDialog1.Apply += new System.EventHandler(this.fontDialog1_Apply);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabPURL);
            this.tabMain.Controls.Add(this.tabPassword);
            this.tabMain.Controls.Add(this.tabBarcode);
            this.tabMain.Controls.Add(this.tabDebug);
            this.tabMain.Location = new System.Drawing.Point(5, 196);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(398, 285);
            this.tabMain.TabIndex = 25;
            // 
            // tabPURL
            // 
            this.tabPURL.Controls.Add(this.chkUsePURL);
            this.tabPURL.Controls.Add(this.groupBoxPURL);
            this.tabPURL.Location = new System.Drawing.Point(4, 22);
            this.tabPURL.Name = "tabPURL";
            this.tabPURL.Padding = new System.Windows.Forms.Padding(3);
            this.tabPURL.Size = new System.Drawing.Size(390, 259);
            this.tabPURL.TabIndex = 0;
            this.tabPURL.Text = "PURL Settings";
            this.tabPURL.UseVisualStyleBackColor = true;
            // 
            // groupBoxPURL
            // 
            this.groupBoxPURL.Controls.Add(this.btnFontColorPicker);
            this.groupBoxPURL.Controls.Add(this.label21);
            this.groupBoxPURL.Controls.Add(this.label20);
            this.groupBoxPURL.Controls.Add(this.txtLineHeight);
            this.groupBoxPURL.Controls.Add(this.txtLineWidth);
            this.groupBoxPURL.Controls.Add(this.button2);
            this.groupBoxPURL.Controls.Add(this.label17);
            this.groupBoxPURL.Controls.Add(this.label18);
            this.groupBoxPURL.Controls.Add(this.label19);
            this.groupBoxPURL.Controls.Add(this.txtPURLHLFontSize);
            this.groupBoxPURL.Controls.Add(this.txtPURLHLFontName);
            this.groupBoxPURL.Controls.Add(this.chkHilightName);
            this.groupBoxPURL.Controls.Add(this.chkUseUnderline);
            this.groupBoxPURL.Controls.Add(this.btnSelectFont1);
            this.groupBoxPURL.Controls.Add(this.label15);
            this.groupBoxPURL.Controls.Add(this.label13);
            this.groupBoxPURL.Controls.Add(this.label12);
            this.groupBoxPURL.Controls.Add(this.label46);
            this.groupBoxPURL.Controls.Add(this.label45);
            this.groupBoxPURL.Controls.Add(this.label44);
            this.groupBoxPURL.Controls.Add(this.label43);
            this.groupBoxPURL.Controls.Add(this.label42);
            this.groupBoxPURL.Controls.Add(this.txtPURLFontK);
            this.groupBoxPURL.Controls.Add(this.txtPURLFontY);
            this.groupBoxPURL.Controls.Add(this.txtPURLFontM);
            this.groupBoxPURL.Controls.Add(this.txtPURLFontC);
            this.groupBoxPURL.Controls.Add(this.label41);
            this.groupBoxPURL.Controls.Add(this.label40);
            this.groupBoxPURL.Controls.Add(this.label39);
            this.groupBoxPURL.Controls.Add(this.label38);
            this.groupBoxPURL.Controls.Add(this.label37);
            this.groupBoxPURL.Controls.Add(this.txtPURLFontShiftY);
            this.groupBoxPURL.Controls.Add(this.txtPURLFontShiftX);
            this.groupBoxPURL.Controls.Add(this.txtPURLFontSize);
            this.groupBoxPURL.Controls.Add(this.txtPURLFontName);
            this.groupBoxPURL.Location = new System.Drawing.Point(6, 19);
            this.groupBoxPURL.Name = "groupBoxPURL";
            this.groupBoxPURL.Size = new System.Drawing.Size(380, 237);
            this.groupBoxPURL.TabIndex = 3;
            this.groupBoxPURL.TabStop = false;
            // 
            // btnFontColorPicker
            // 
            this.btnFontColorPicker.Location = new System.Drawing.Point(322, 86);
            this.btnFontColorPicker.Name = "btnFontColorPicker";
            this.btnFontColorPicker.Size = new System.Drawing.Size(27, 23);
            this.btnFontColorPicker.TabIndex = 39;
            this.btnFontColorPicker.Text = "...";
            this.btnFontColorPicker.UseVisualStyleBackColor = true;
            this.btnFontColorPicker.Click += new System.EventHandler(this.btnFontColorPicker_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(176, 204);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(18, 13);
            this.label21.TabIndex = 38;
            this.label21.Text = "H:";
            this.label21.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(110, 205);
            this.label20.Name = "label20";
            this.label20.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label20.Size = new System.Drawing.Size(21, 13);
            this.label20.TabIndex = 37;
            this.label20.Text = "W:";
            this.label20.Visible = false;
            // 
            // txtLineHeight
            // 
            this.txtLineHeight.Location = new System.Drawing.Point(196, 201);
            this.txtLineHeight.Name = "txtLineHeight";
            this.txtLineHeight.Size = new System.Drawing.Size(32, 20);
            this.txtLineHeight.TabIndex = 36;
            this.txtLineHeight.Visible = false;
            this.txtLineHeight.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtLineWidth
            // 
            this.txtLineWidth.Location = new System.Drawing.Point(131, 200);
            this.txtLineWidth.Name = "txtLineWidth";
            this.txtLineWidth.Size = new System.Drawing.Size(29, 20);
            this.txtLineWidth.TabIndex = 35;
            this.txtLineWidth.Visible = false;
            this.txtLineWidth.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(264, 145);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(79, 22);
            this.button2.TabIndex = 34;
            this.button2.Text = "Select Font ...";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.btnSelectFont2_Click_1);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(349, 49);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(16, 13);
            this.label17.TabIndex = 33;
            this.label17.Text = "pt";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(46, 46);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(54, 13);
            this.label18.TabIndex = 32;
            this.label18.Text = "Font Size:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(38, 25);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(62, 13);
            this.label19.TabIndex = 31;
            this.label19.Text = "Font Name:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPURLHLFontSize
            // 
            this.txtPURLHLFontSize.Location = new System.Drawing.Point(113, 169);
            this.txtPURLHLFontSize.Name = "txtPURLHLFontSize";
            this.txtPURLHLFontSize.Size = new System.Drawing.Size(231, 20);
            this.txtPURLHLFontSize.TabIndex = 30;
            this.txtPURLHLFontSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtPURLHLFontName
            // 
            this.txtPURLHLFontName.Location = new System.Drawing.Point(113, 147);
            this.txtPURLHLFontName.Name = "txtPURLHLFontName";
            this.txtPURLHLFontName.Size = new System.Drawing.Size(232, 20);
            this.txtPURLHLFontName.TabIndex = 29;
            this.txtPURLHLFontName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // chkHilightName
            // 
            this.chkHilightName.AutoSize = true;
            this.chkHilightName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkHilightName.Location = new System.Drawing.Point(3, 117);
            this.chkHilightName.Name = "chkHilightName";
            this.chkHilightName.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkHilightName.Size = new System.Drawing.Size(104, 18);
            this.chkHilightName.TabIndex = 28;
            this.chkHilightName.Text = "Highlight Name";
            this.chkHilightName.UseVisualStyleBackColor = true;
            this.chkHilightName.CheckedChanged += new System.EventHandler(this.chkHilightName_CheckedChanged);
            // 
            // chkUseUnderline
            // 
            this.chkUseUnderline.AutoSize = true;
            this.chkUseUnderline.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkUseUnderline.Location = new System.Drawing.Point(8, 201);
            this.chkUseUnderline.Name = "chkUseUnderline";
            this.chkUseUnderline.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkUseUnderline.Size = new System.Drawing.Size(99, 18);
            this.chkUseUnderline.TabIndex = 27;
            this.chkUseUnderline.Text = "Use Underline";
            this.chkUseUnderline.UseVisualStyleBackColor = true;
            this.chkUseUnderline.CheckedChanged += new System.EventHandler(this.chkUseUnderline_CheckedChanged);
            // 
            // btnSelectFont1
            // 
            this.btnSelectFont1.Location = new System.Drawing.Point(271, 20);
            this.btnSelectFont1.Name = "btnSelectFont1";
            this.btnSelectFont1.Size = new System.Drawing.Size(74, 22);
            this.btnSelectFont1.TabIndex = 26;
            this.btnSelectFont1.Text = "Select Font ...";
            this.btnSelectFont1.UseVisualStyleBackColor = true;
            this.btnSelectFont1.Visible = false;
            this.btnSelectFont1.Click += new System.EventHandler(this.btnSelectFont1_Click_1);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(345, 176);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(16, 13);
            this.label15.TabIndex = 25;
            this.label15.Text = "pt";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(349, 68);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(16, 13);
            this.label13.TabIndex = 24;
            this.label13.Text = "pt";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(218, 68);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(16, 13);
            this.label12.TabIndex = 23;
            this.label12.Text = "pt";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(44, 91);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(58, 13);
            this.label46.TabIndex = 17;
            this.label46.Text = "Font Color:";
            this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(115, 91);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(17, 13);
            this.label45.TabIndex = 16;
            this.label45.Text = "C:";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(168, 91);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(19, 13);
            this.label44.TabIndex = 15;
            this.label44.Text = "M:";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(225, 91);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(17, 13);
            this.label43.TabIndex = 14;
            this.label43.Text = "Y:";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(274, 91);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(17, 13);
            this.label42.TabIndex = 13;
            this.label42.Text = "K:";
            // 
            // txtPURLFontK
            // 
            this.txtPURLFontK.Location = new System.Drawing.Point(290, 88);
            this.txtPURLFontK.Name = "txtPURLFontK";
            this.txtPURLFontK.Size = new System.Drawing.Size(28, 20);
            this.txtPURLFontK.TabIndex = 12;
            this.txtPURLFontK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtPURLFontY
            // 
            this.txtPURLFontY.Location = new System.Drawing.Point(241, 88);
            this.txtPURLFontY.Name = "txtPURLFontY";
            this.txtPURLFontY.Size = new System.Drawing.Size(29, 20);
            this.txtPURLFontY.TabIndex = 11;
            this.txtPURLFontY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtPURLFontM
            // 
            this.txtPURLFontM.Location = new System.Drawing.Point(187, 88);
            this.txtPURLFontM.Name = "txtPURLFontM";
            this.txtPURLFontM.Size = new System.Drawing.Size(32, 20);
            this.txtPURLFontM.TabIndex = 10;
            this.txtPURLFontM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtPURLFontC
            // 
            this.txtPURLFontC.Location = new System.Drawing.Point(133, 88);
            this.txtPURLFontC.Name = "txtPURLFontC";
            this.txtPURLFontC.Size = new System.Drawing.Size(29, 20);
            this.txtPURLFontC.TabIndex = 9;
            this.txtPURLFontC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(242, 68);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(17, 13);
            this.label41.TabIndex = 8;
            this.label41.Text = "Y:";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(115, 68);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(17, 13);
            this.label40.TabIndex = 7;
            this.label40.Text = "X:";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(47, 68);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(55, 13);
            this.label39.TabIndex = 6;
            this.label39.Text = "Font Shift:";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(44, 172);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(54, 13);
            this.label38.TabIndex = 5;
            this.label38.Text = "Font Size:";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(36, 150);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(62, 13);
            this.label37.TabIndex = 4;
            this.label37.Text = "Font Name:";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPURLFontShiftY
            // 
            this.txtPURLFontShiftY.Location = new System.Drawing.Point(259, 65);
            this.txtPURLFontShiftY.Name = "txtPURLFontShiftY";
            this.txtPURLFontShiftY.Size = new System.Drawing.Size(90, 20);
            this.txtPURLFontShiftY.TabIndex = 3;
            this.txtPURLFontShiftY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtPURLFontShiftX
            // 
            this.txtPURLFontShiftX.Location = new System.Drawing.Point(133, 65);
            this.txtPURLFontShiftX.Name = "txtPURLFontShiftX";
            this.txtPURLFontShiftX.Size = new System.Drawing.Size(85, 20);
            this.txtPURLFontShiftX.TabIndex = 2;
            this.txtPURLFontShiftX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtPURLFontSize
            // 
            this.txtPURLFontSize.Location = new System.Drawing.Point(115, 43);
            this.txtPURLFontSize.Name = "txtPURLFontSize";
            this.txtPURLFontSize.Size = new System.Drawing.Size(231, 20);
            this.txtPURLFontSize.TabIndex = 1;
            this.txtPURLFontSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtPURLFontName
            // 
            this.txtPURLFontName.Location = new System.Drawing.Point(115, 22);
            this.txtPURLFontName.Name = "txtPURLFontName";
            this.txtPURLFontName.Size = new System.Drawing.Size(232, 20);
            this.txtPURLFontName.TabIndex = 0;
            this.txtPURLFontName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // tabPassword
            // 
            this.tabPassword.Controls.Add(this.groupBoxPassword);
            this.tabPassword.Location = new System.Drawing.Point(4, 22);
            this.tabPassword.Name = "tabPassword";
            this.tabPassword.Padding = new System.Windows.Forms.Padding(3);
            this.tabPassword.Size = new System.Drawing.Size(390, 259);
            this.tabPassword.TabIndex = 1;
            this.tabPassword.Text = "Password Settings";
            this.tabPassword.UseVisualStyleBackColor = true;
            // 
            // groupBoxPassword
            // 
            this.groupBoxPassword.Controls.Add(this.btnPasswordColorPicker);
            this.groupBoxPassword.Controls.Add(this.chkUsePassword);
            this.groupBoxPassword.Controls.Add(this.btnSelectFont2);
            this.groupBoxPassword.Controls.Add(this.label14);
            this.groupBoxPassword.Controls.Add(this.label11);
            this.groupBoxPassword.Controls.Add(this.label10);
            this.groupBoxPassword.Controls.Add(this.label47);
            this.groupBoxPassword.Controls.Add(this.label48);
            this.groupBoxPassword.Controls.Add(this.label49);
            this.groupBoxPassword.Controls.Add(this.label50);
            this.groupBoxPassword.Controls.Add(this.label51);
            this.groupBoxPassword.Controls.Add(this.txtPassFontK);
            this.groupBoxPassword.Controls.Add(this.txtPassFontY);
            this.groupBoxPassword.Controls.Add(this.txtPassFontM);
            this.groupBoxPassword.Controls.Add(this.txtPassFontC);
            this.groupBoxPassword.Controls.Add(this.label52);
            this.groupBoxPassword.Controls.Add(this.label53);
            this.groupBoxPassword.Controls.Add(this.label54);
            this.groupBoxPassword.Controls.Add(this.label55);
            this.groupBoxPassword.Controls.Add(this.label56);
            this.groupBoxPassword.Controls.Add(this.txtPassFontShiftY);
            this.groupBoxPassword.Controls.Add(this.txtPassFontShiftX);
            this.groupBoxPassword.Controls.Add(this.txtPassFontSize);
            this.groupBoxPassword.Controls.Add(this.txtPassFontName);
            this.groupBoxPassword.Location = new System.Drawing.Point(4, 0);
            this.groupBoxPassword.Name = "groupBoxPassword";
            this.groupBoxPassword.Size = new System.Drawing.Size(381, 256);
            this.groupBoxPassword.TabIndex = 19;
            this.groupBoxPassword.TabStop = false;
            // 
            // btnPasswordColorPicker
            // 
            this.btnPasswordColorPicker.Location = new System.Drawing.Point(322, 118);
            this.btnPasswordColorPicker.Name = "btnPasswordColorPicker";
            this.btnPasswordColorPicker.Size = new System.Drawing.Size(27, 23);
            this.btnPasswordColorPicker.TabIndex = 40;
            this.btnPasswordColorPicker.Text = "...";
            this.btnPasswordColorPicker.UseVisualStyleBackColor = true;
            this.btnPasswordColorPicker.Click += new System.EventHandler(this.btnPasswordColorPicker_Click);
            // 
            // chkUsePassword
            // 
            this.chkUsePassword.AutoSize = true;
            this.chkUsePassword.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkUsePassword.Location = new System.Drawing.Point(4, 19);
            this.chkUsePassword.Name = "chkUsePassword";
            this.chkUsePassword.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkUsePassword.Size = new System.Drawing.Size(100, 18);
            this.chkUsePassword.TabIndex = 28;
            this.chkUsePassword.Text = "Use Password";
            this.chkUsePassword.UseVisualStyleBackColor = true;
            this.chkUsePassword.CheckedChanged += new System.EventHandler(this.chkUsePassword_CheckedChanged);
            // 
            // btnSelectFont2
            // 
            this.btnSelectFont2.Location = new System.Drawing.Point(270, 45);
            this.btnSelectFont2.Name = "btnSelectFont2";
            this.btnSelectFont2.Size = new System.Drawing.Size(79, 22);
            this.btnSelectFont2.TabIndex = 27;
            this.btnSelectFont2.Text = "Select Font ...";
            this.btnSelectFont2.UseVisualStyleBackColor = true;
            this.btnSelectFont2.Visible = false;
            this.btnSelectFont2.Click += new System.EventHandler(this.btnSelectFont2_Click_1);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(349, 73);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(16, 13);
            this.label14.TabIndex = 24;
            this.label14.Text = "pt";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(349, 97);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(16, 13);
            this.label11.TabIndex = 23;
            this.label11.Text = "pt";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(218, 97);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(16, 13);
            this.label10.TabIndex = 22;
            this.label10.Text = "pt";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(43, 123);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(58, 13);
            this.label47.TabIndex = 17;
            this.label47.Text = "Font Color:";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(116, 123);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(17, 13);
            this.label48.TabIndex = 16;
            this.label48.Text = "C:";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(168, 123);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(19, 13);
            this.label49.TabIndex = 15;
            this.label49.Text = "M:";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(224, 123);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(17, 13);
            this.label50.TabIndex = 14;
            this.label50.Text = "Y:";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(274, 123);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(17, 13);
            this.label51.TabIndex = 13;
            this.label51.Text = "K:";
            // 
            // txtPassFontK
            // 
            this.txtPassFontK.Location = new System.Drawing.Point(290, 120);
            this.txtPassFontK.Name = "txtPassFontK";
            this.txtPassFontK.Size = new System.Drawing.Size(27, 20);
            this.txtPassFontK.TabIndex = 12;
            this.txtPassFontK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtPassFontY
            // 
            this.txtPassFontY.Location = new System.Drawing.Point(240, 120);
            this.txtPassFontY.Name = "txtPassFontY";
            this.txtPassFontY.Size = new System.Drawing.Size(28, 20);
            this.txtPassFontY.TabIndex = 11;
            this.txtPassFontY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtPassFontM
            // 
            this.txtPassFontM.Location = new System.Drawing.Point(187, 120);
            this.txtPassFontM.Name = "txtPassFontM";
            this.txtPassFontM.Size = new System.Drawing.Size(31, 20);
            this.txtPassFontM.TabIndex = 10;
            this.txtPassFontM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtPassFontC
            // 
            this.txtPassFontC.Location = new System.Drawing.Point(134, 120);
            this.txtPassFontC.Name = "txtPassFontC";
            this.txtPassFontC.Size = new System.Drawing.Size(28, 20);
            this.txtPassFontC.TabIndex = 9;
            this.txtPassFontC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(243, 97);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(17, 13);
            this.label52.TabIndex = 8;
            this.label52.Text = "Y:";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(116, 97);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(17, 13);
            this.label53.TabIndex = 7;
            this.label53.Text = "X:";
            // 
            // label54
            // 
            this.label54.AutoSize = true;
            this.label54.Location = new System.Drawing.Point(46, 97);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(55, 13);
            this.label54.TabIndex = 6;
            this.label54.Text = "Font Shift:";
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(47, 73);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(54, 13);
            this.label55.TabIndex = 5;
            this.label55.Text = "Font Size:";
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.Location = new System.Drawing.Point(39, 49);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(62, 13);
            this.label56.TabIndex = 4;
            this.label56.Text = "Font Name:";
            // 
            // txtPassFontShiftY
            // 
            this.txtPassFontShiftY.Location = new System.Drawing.Point(266, 94);
            this.txtPassFontShiftY.Name = "txtPassFontShiftY";
            this.txtPassFontShiftY.Size = new System.Drawing.Size(83, 20);
            this.txtPassFontShiftY.TabIndex = 3;
            this.txtPassFontShiftY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtPassFontShiftX
            // 
            this.txtPassFontShiftX.Location = new System.Drawing.Point(134, 94);
            this.txtPassFontShiftX.Name = "txtPassFontShiftX";
            this.txtPassFontShiftX.Size = new System.Drawing.Size(84, 20);
            this.txtPassFontShiftX.TabIndex = 2;
            this.txtPassFontShiftX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtPassFontSize
            // 
            this.txtPassFontSize.Location = new System.Drawing.Point(119, 70);
            this.txtPassFontSize.Name = "txtPassFontSize";
            this.txtPassFontSize.Size = new System.Drawing.Size(230, 20);
            this.txtPassFontSize.TabIndex = 1;
            this.txtPassFontSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtPassFontName
            // 
            this.txtPassFontName.Location = new System.Drawing.Point(119, 46);
            this.txtPassFontName.Name = "txtPassFontName";
            this.txtPassFontName.Size = new System.Drawing.Size(232, 20);
            this.txtPassFontName.TabIndex = 0;
            this.txtPassFontName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // tabBarcode
            // 
            this.tabBarcode.Controls.Add(this.groupBox2);
            this.tabBarcode.Location = new System.Drawing.Point(4, 22);
            this.tabBarcode.Name = "tabBarcode";
            this.tabBarcode.Padding = new System.Windows.Forms.Padding(3);
            this.tabBarcode.Size = new System.Drawing.Size(390, 259);
            this.tabBarcode.TabIndex = 2;
            this.tabBarcode.Text = "Barcode Settings";
            this.tabBarcode.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.btnBarcodeBGColorPicker);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtBGCodeColorK);
            this.groupBox2.Controls.Add(this.txtBGCodeColorY);
            this.groupBox2.Controls.Add(this.txtBGCodeColorM);
            this.groupBox2.Controls.Add(this.txtBGCodeColorC);
            this.groupBox2.Controls.Add(this.btnBarcodeColorPicker);
            this.groupBox2.Controls.Add(this.txtBarcodePreview);
            this.groupBox2.Controls.Add(this.picEncode);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Controls.Add(this.chkUseBarcode);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.label29);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.label31);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.label59);
            this.groupBox2.Controls.Add(this.txtCodeColorK);
            this.groupBox2.Controls.Add(this.txtCodeColorY);
            this.groupBox2.Controls.Add(this.txtCodeColorM);
            this.groupBox2.Controls.Add(this.txtCodeColorC);
            this.groupBox2.Controls.Add(this.label60);
            this.groupBox2.Controls.Add(this.label61);
            this.groupBox2.Controls.Add(this.label62);
            this.groupBox2.Controls.Add(this.label63);
            this.groupBox2.Controls.Add(this.txtCodeShiftY);
            this.groupBox2.Controls.Add(this.txtCodeShiftX);
            this.groupBox2.Controls.Add(this.txtCodeSize);
            this.groupBox2.Location = new System.Drawing.Point(3, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(381, 256);
            this.groupBox2.TabIndex = 25;
            this.groupBox2.TabStop = false;
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 186);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 13);
            this.label6.TabIndex = 51;
            this.label6.Text = "Background Color:";
            // 
            // btnBarcodeBGColorPicker
            // 
            this.btnBarcodeBGColorPicker.Location = new System.Drawing.Point(193, 205);
            this.btnBarcodeBGColorPicker.Name = "btnBarcodeBGColorPicker";
            this.btnBarcodeBGColorPicker.Size = new System.Drawing.Size(23, 23);
            this.btnBarcodeBGColorPicker.TabIndex = 50;
            this.btnBarcodeBGColorPicker.Text = "...";
            this.btnBarcodeBGColorPicker.UseVisualStyleBackColor = true;
            this.btnBarcodeBGColorPicker.Click += new System.EventHandler(this.btnBarcodeBGColorPicker_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 210);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 13);
            this.label2.TabIndex = 49;
            this.label2.Text = "C:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(65, 210);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(19, 13);
            this.label3.TabIndex = 48;
            this.label3.Text = "M:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(107, 210);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 13);
            this.label4.TabIndex = 47;
            this.label4.Text = "Y:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(149, 209);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 13);
            this.label5.TabIndex = 46;
            this.label5.Text = "K:";
            // 
            // txtBGCodeColorK
            // 
            this.txtBGCodeColorK.Location = new System.Drawing.Point(166, 206);
            this.txtBGCodeColorK.Name = "txtBGCodeColorK";
            this.txtBGCodeColorK.Size = new System.Drawing.Size(24, 20);
            this.txtBGCodeColorK.TabIndex = 45;
            this.txtBGCodeColorK.Text = "0";
            this.txtBGCodeColorK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtBGCodeColorY
            // 
            this.txtBGCodeColorY.Location = new System.Drawing.Point(123, 207);
            this.txtBGCodeColorY.Name = "txtBGCodeColorY";
            this.txtBGCodeColorY.Size = new System.Drawing.Size(26, 20);
            this.txtBGCodeColorY.TabIndex = 44;
            this.txtBGCodeColorY.Text = "0";
            this.txtBGCodeColorY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtBGCodeColorM
            // 
            this.txtBGCodeColorM.Location = new System.Drawing.Point(84, 207);
            this.txtBGCodeColorM.Name = "txtBGCodeColorM";
            this.txtBGCodeColorM.Size = new System.Drawing.Size(25, 20);
            this.txtBGCodeColorM.TabIndex = 43;
            this.txtBGCodeColorM.Text = "0";
            this.txtBGCodeColorM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtBGCodeColorC
            // 
            this.txtBGCodeColorC.Location = new System.Drawing.Point(38, 207);
            this.txtBGCodeColorC.Name = "txtBGCodeColorC";
            this.txtBGCodeColorC.Size = new System.Drawing.Size(28, 20);
            this.txtBGCodeColorC.TabIndex = 42;
            this.txtBGCodeColorC.Text = "0";
            this.txtBGCodeColorC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // btnBarcodeColorPicker
            // 
            this.btnBarcodeColorPicker.Location = new System.Drawing.Point(193, 147);
            this.btnBarcodeColorPicker.Name = "btnBarcodeColorPicker";
            this.btnBarcodeColorPicker.Size = new System.Drawing.Size(23, 23);
            this.btnBarcodeColorPicker.TabIndex = 41;
            this.btnBarcodeColorPicker.Text = "...";
            this.btnBarcodeColorPicker.UseVisualStyleBackColor = true;
            this.btnBarcodeColorPicker.Click += new System.EventHandler(this.btnBarcodeColorPicker_Click);
            // 
            // txtBarcodePreview
            // 
            this.txtBarcodePreview.Location = new System.Drawing.Point(226, 174);
            this.txtBarcodePreview.Name = "txtBarcodePreview";
            this.txtBarcodePreview.Size = new System.Drawing.Size(149, 20);
            this.txtBarcodePreview.TabIndex = 33;
            this.txtBarcodePreview.Text = "www.google.com";
            this.txtBarcodePreview.TextChanged += new System.EventHandler(this.txtBarcodePreview_TextChanged);
            // 
            // picEncode
            // 
            this.picEncode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picEncode.Location = new System.Drawing.Point(226, 19);
            this.picEncode.Name = "picEncode";
            this.picEncode.Size = new System.Drawing.Size(149, 149);
            this.picEncode.TabIndex = 32;
            this.picEncode.TabStop = false;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(261, 196);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 29;
            this.button3.Text = "Test";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click_1);
            // 
            // chkUseBarcode
            // 
            this.chkUseBarcode.AutoSize = true;
            this.chkUseBarcode.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkUseBarcode.Location = new System.Drawing.Point(6, 19);
            this.chkUseBarcode.Name = "chkUseBarcode";
            this.chkUseBarcode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkUseBarcode.Size = new System.Drawing.Size(94, 18);
            this.chkUseBarcode.TabIndex = 28;
            this.chkUseBarcode.Text = "Use Barcode";
            this.chkUseBarcode.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkUseBarcode.UseVisualStyleBackColor = true;
            this.chkUseBarcode.CheckedChanged += new System.EventHandler(this.chkUseBarcode_CheckedChanged);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(149, 50);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(16, 13);
            this.label22.TabIndex = 24;
            this.label22.Text = "pt";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(149, 100);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(16, 13);
            this.label23.TabIndex = 23;
            this.label23.Text = "pt";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(149, 74);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(16, 13);
            this.label24.TabIndex = 22;
            this.label24.Text = "pt";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(16, 127);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(62, 13);
            this.label29.TabIndex = 17;
            this.label29.Text = "Code Color:";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(18, 152);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(17, 13);
            this.label30.TabIndex = 16;
            this.label30.Text = "C:";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(65, 152);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(19, 13);
            this.label31.TabIndex = 15;
            this.label31.Text = "M:";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(107, 152);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(17, 13);
            this.label32.TabIndex = 14;
            this.label32.Text = "Y:";
            // 
            // label59
            // 
            this.label59.AutoSize = true;
            this.label59.Location = new System.Drawing.Point(149, 151);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(17, 13);
            this.label59.TabIndex = 13;
            this.label59.Text = "K:";
            // 
            // txtCodeColorK
            // 
            this.txtCodeColorK.Location = new System.Drawing.Point(166, 148);
            this.txtCodeColorK.Name = "txtCodeColorK";
            this.txtCodeColorK.Size = new System.Drawing.Size(24, 20);
            this.txtCodeColorK.TabIndex = 12;
            this.txtCodeColorK.Text = "0";
            this.txtCodeColorK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtCodeColorY
            // 
            this.txtCodeColorY.Location = new System.Drawing.Point(123, 149);
            this.txtCodeColorY.Name = "txtCodeColorY";
            this.txtCodeColorY.Size = new System.Drawing.Size(26, 20);
            this.txtCodeColorY.TabIndex = 11;
            this.txtCodeColorY.Text = "0";
            this.txtCodeColorY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtCodeColorM
            // 
            this.txtCodeColorM.Location = new System.Drawing.Point(84, 149);
            this.txtCodeColorM.Name = "txtCodeColorM";
            this.txtCodeColorM.Size = new System.Drawing.Size(25, 20);
            this.txtCodeColorM.TabIndex = 10;
            this.txtCodeColorM.Text = "0";
            this.txtCodeColorM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtCodeColorC
            // 
            this.txtCodeColorC.Location = new System.Drawing.Point(38, 149);
            this.txtCodeColorC.Name = "txtCodeColorC";
            this.txtCodeColorC.Size = new System.Drawing.Size(28, 20);
            this.txtCodeColorC.TabIndex = 9;
            this.txtCodeColorC.Text = "0";
            this.txtCodeColorC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // label60
            // 
            this.label60.AutoSize = true;
            this.label60.Location = new System.Drawing.Point(49, 100);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(17, 13);
            this.label60.TabIndex = 8;
            this.label60.Text = "Y:";
            // 
            // label61
            // 
            this.label61.AutoSize = true;
            this.label61.Location = new System.Drawing.Point(49, 74);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(17, 13);
            this.label61.TabIndex = 7;
            this.label61.Text = "X:";
            // 
            // label62
            // 
            this.label62.AutoSize = true;
            this.label62.Location = new System.Drawing.Point(18, 74);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(31, 13);
            this.label62.TabIndex = 6;
            this.label62.Text = "Shift:";
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(18, 47);
            this.label63.Name = "label63";
            this.label63.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label63.Size = new System.Drawing.Size(27, 13);
            this.label63.TabIndex = 5;
            this.label63.Text = "Size";
            // 
            // txtCodeShiftY
            // 
            this.txtCodeShiftY.Location = new System.Drawing.Point(72, 97);
            this.txtCodeShiftY.Name = "txtCodeShiftY";
            this.txtCodeShiftY.Size = new System.Drawing.Size(71, 20);
            this.txtCodeShiftY.TabIndex = 3;
            this.txtCodeShiftY.Text = "0";
            this.txtCodeShiftY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtCodeShiftX
            // 
            this.txtCodeShiftX.Location = new System.Drawing.Point(73, 71);
            this.txtCodeShiftX.Name = "txtCodeShiftX";
            this.txtCodeShiftX.Size = new System.Drawing.Size(70, 20);
            this.txtCodeShiftX.TabIndex = 2;
            this.txtCodeShiftX.Text = "0";
            this.txtCodeShiftX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // txtCodeSize
            // 
            this.txtCodeSize.Location = new System.Drawing.Point(73, 47);
            this.txtCodeSize.Name = "txtCodeSize";
            this.txtCodeSize.Size = new System.Drawing.Size(70, 20);
            this.txtCodeSize.TabIndex = 1;
            this.txtCodeSize.Text = "72";
            this.txtCodeSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.form_KeyDown);
            // 
            // tabDebug
            // 
            this.tabDebug.Controls.Add(this.txtDebug);
            this.tabDebug.Location = new System.Drawing.Point(4, 22);
            this.tabDebug.Name = "tabDebug";
            this.tabDebug.Padding = new System.Windows.Forms.Padding(3);
            this.tabDebug.Size = new System.Drawing.Size(390, 259);
            this.tabDebug.TabIndex = 3;
            this.tabDebug.Text = "Debug";
            this.tabDebug.UseVisualStyleBackColor = true;
            // 
            // txtDebug
            // 
            this.txtDebug.Location = new System.Drawing.Point(4, 6);
            this.txtDebug.Name = "txtDebug";
            this.txtDebug.Size = new System.Drawing.Size(383, 250);
            this.txtDebug.TabIndex = 0;
            this.txtDebug.Text = "";
            // 
            // chkUsePURL
            // 
            this.chkUsePURL.AutoSize = true;
            this.chkUsePURL.BackColor = System.Drawing.SystemColors.Control;
            this.chkUsePURL.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkUsePURL.Location = new System.Drawing.Point(2, 6);
            this.chkUsePURL.Name = "chkUsePURL";
            this.chkUsePURL.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkUsePURL.Size = new System.Drawing.Size(83, 18);
            this.chkUsePURL.TabIndex = 29;
            this.chkUsePURL.Text = "Use PURL";
            this.chkUsePURL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkUsePURL.UseVisualStyleBackColor = false;
            this.chkUsePURL.CheckedChanged += new System.EventHandler(this.chkUsePURL_CheckedChanged);
            // 
            // Editor
            // 
            this.ClientSize = new System.Drawing.Size(405, 639);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveAs);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Name = "Editor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ObdaNor for Designer Settings 1.01";
            this.Load += new System.EventHandler(this.Editor_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Editor_FormClosing);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabPURL.ResumeLayout(false);
            this.tabPURL.PerformLayout();
            this.groupBoxPURL.ResumeLayout(false);
            this.groupBoxPURL.PerformLayout();
            this.tabPassword.ResumeLayout(false);
            this.groupBoxPassword.ResumeLayout(false);
            this.groupBoxPassword.PerformLayout();
            this.tabBarcode.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picEncode)).EndInit();
            this.tabDebug.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
