/*
 * Settings screen for a packing workstation. Initialize fills the printer, scale, serial-port,
 * scanner-port, PLU keyboard and weight-mode controls from the shared Settings.Instance and
 * selects each saved value. The change handlers write the user's choice back to Settings.Instance,
 * except the scanner port, which is kept in a per-user registry value. Two flags stop programmatic
 * list loads from overwriting saved values: m_isEdit covers DataSource assignments and m_isLoading
 * covers the whole of Initialize. Arrow buttons step a list or number by one, and the resulting
 * change reaches the settings through the same handlers. Scale autodetection probes each scale
 * type on each serial port until one reports a positive weight, then selects both in the lists so
 * their handlers save them.
 */
using BSLabelPrinter;
using BSLogs;
using BSScaleLib;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using USBScanner;

namespace SimplePackingDesktop.Controls
{
	/// <summary>
	/// Initialize must run before the screen is useful. The constructor only builds the controls,
	/// so until Initialize runs the lists are empty and no saved value is shown.
	/// </summary>
	public class SettingsControlEx : BaseControl
	{
		/// <summary>
		/// Set for the whole of Initialize, and briefly while PLUKeyboardRefreash rebinds its list.
		/// The port, scanner-port and PLU keyboard handlers return early while it is set, so
		/// loading the screen neither writes those settings nor shows port-conflict warnings.
		/// </summary>
		private bool m_isLoading;

		/// <summary>
		/// Set only around DataSource assignments. Binding a list selects its first item and raises
		/// SelectedIndexChanged, and the printer, scale and print-mode handlers skip saving while
		/// this is true. Without it, that first item would replace the saved Id before the saved
		/// one is selected.
		/// </summary>
		private bool m_isEdit;

		private IContainer components;

		private GroupBox groupBox1;

		private GroupBox groupBox2;

		private ComboBox cbPrintersPortion;

		private ComboBox cbPorts;

		private ComboBox cbScales;

		private GroupBox groupBox3;

		private Label label2;

		private TextBox tbProjectFilePath;

		private NumericUpDown nudMinWeightG;

		private Label label3;

		private CheckBox chbPrintByScanner;

		private CheckBox chbPrintByWeightStable;

		private Label label5;

		private ComboBox cbPrintMode;

		private Button bttnStateClear;

		private Button bttnShowDiagnosticInfo;

		private Button bttnShowOperationLog;

		private OpenFileDialog openFileDialog;

		private GroupBox groupBox5;

		private ComboBox cbUSBDevices;

		private Panel panel1;

		private GroupBox groupBox4;

		private CheckBox fastBoxClosingCheckBox;

		private CheckBox fastPalletClosingCheckBox;

		/// <summary>
		/// Mirrors Settings.Instance.AskNumberOfCopies.
		/// </summary>
		private CheckBox checkBox1;

		private DevExpress.XtraEditors.SimpleButton simpleButton2;

		private DevExpress.XtraEditors.SimpleButton simpleButton3;

		private DevExpress.XtraEditors.SimpleButton simpleButton4;

		private DevExpress.XtraEditors.SimpleButton simpleButton1;

		private DevExpress.XtraEditors.SimpleButton simpleButton10;

		private DevExpress.XtraEditors.SimpleButton simpleButton9;

		private DevExpress.XtraEditors.SimpleButton simpleButton8;

		private DevExpress.XtraEditors.SimpleButton simpleButton7;

		private DevExpress.XtraEditors.SimpleButton simpleButton6;

		private DevExpress.XtraEditors.SimpleButton simpleButton5;

		private DevExpress.XtraEditors.SimpleButton simpleButton12;

		private DevExpress.XtraEditors.SimpleButton simpleButton11;

		private DevExpress.XtraEditors.SimpleButton simpleButton13;

		private DevExpress.XtraEditors.SimpleButton simpleButton14;

		/// <summary>
		/// Turns scanner use on or off and enables the scanner-port list, its arrows, its refresh
		/// button and the print-on-scan option. IsUseScanner, which this sets, also gates the
		/// port-conflict checks in both port handlers.
		/// </summary>
		private CheckBox checkBox2;

		private DevExpress.XtraEditors.SimpleButton simpleButton16;

		private DevExpress.XtraEditors.SimpleButton simpleButton15;

		private FolderBrowserDialog folderBrowserDialog1;

		private GroupBox groupBox6;

		private DevExpress.XtraEditors.SimpleButton simpleButton17;

		private DevExpress.XtraEditors.SimpleButton simpleButton18;

		private ComboBox cbPluKeyboard;

		private DevExpress.XtraEditors.SimpleButton simpleButton19;

		/// <summary>
		/// Turns the PLU keyboard on or off and enables its list.
		/// </summary>
		private CheckBox checkBox3;

		private GroupBox groupBox7;

		private DevExpress.XtraEditors.SimpleButton sbttnScaleAutodetect;

		private Label label4;

		private Label label1;

		private GroupBox groupBox9;

		private DevExpress.XtraEditors.SimpleButton simpleButton22;

		private DevExpress.XtraEditors.SimpleButton simpleButton23;

		private ComboBox cbPrintersPallet;

		private GroupBox groupBox8;

		private DevExpress.XtraEditors.SimpleButton simpleButton20;

		private DevExpress.XtraEditors.SimpleButton simpleButton21;

		private ComboBox cbPrintersBox;

		private CheckBox chckbWithoutScale;

		private Label label6;

		private NumericUpDown numericUpDown_Tolerance;

		private DevExpress.XtraEditors.SimpleButton simpleButton24;

		private DevExpress.XtraEditors.SimpleButton simpleButton25;

		private DevExpress.XtraEditors.SimpleButton simpleButton26;

		private CheckBox checkBox_ComparatorMode;

		public SettingsControlEx()
		{
			InitializeComponent();
			// Fills the parent, so the settings panel takes the whole host area.
			base.Dock = DockStyle.Fill;
		}

		public override void Deinitialize()
		{
		}

		public override void Initialize()
		{
			// Cleared only on the last line, after every control holds its saved value.
			m_isLoading = true;
			Utils.ChangeLanguage(this);
			// Each printer list gets its own array. If one list were shared, the three combos
			// would share a position under the same binding context and move together.
			BSLabelPrinter.ILabelPrinter[] printers = new PrinterEnumerator().EnumeratePrinters();
			m_isEdit = true;
			cbPrintersPortion.DataSource = printers;
			m_isEdit = false;
			// If the saved printer is gone, FirstOrDefault gives null and nothing is selected. The
			// handler's null check then keeps the stored Id.
			cbPrintersPortion.SelectedItem = printers.FirstOrDefault((BSLabelPrinter.ILabelPrinter pr) => pr.Id == Settings.Instance.PrinterPortionId);
			BSLabelPrinter.ILabelPrinter[] printersBox = new PrinterEnumerator().EnumeratePrinters();
			m_isEdit = true;
			cbPrintersBox.DataSource = printersBox;
			m_isEdit = false;
			cbPrintersBox.SelectedItem = printersBox.FirstOrDefault((BSLabelPrinter.ILabelPrinter pr) => pr.Id == Settings.Instance.PrinterBoxId);
			BSLabelPrinter.ILabelPrinter[] printersPallet = new PrinterEnumerator().EnumeratePrinters();
			m_isEdit = true;
			cbPrintersPallet.DataSource = printersPallet;
			m_isEdit = false;
			cbPrintersPallet.SelectedItem = printersPallet.FirstOrDefault((BSLabelPrinter.ILabelPrinter pr) => pr.Id == Settings.Instance.PrinterPalletId);
			// The handler runs only if this differs from the designer default, which is unchecked.
			// When it runs, it disables the scale controls.
			chckbWithoutScale.Checked = Settings.Instance.IsWithoutScale;
			// Sorted by friendly name, so the arrow buttons step through scales alphabetically.
			ScaleComboBoxItem[] scales = (from x in ScaleEnumerator.Enumerate()
				orderby x.GetFriendlyName()
				select new ScaleComboBoxItem
				{
					Scale = x
				}).ToArray();
			m_isEdit = true;
			cbScales.DataSource = scales;
			m_isEdit = false;
			// Scale Id is a Guid and the setting holds its ToString form, so the match is a string
			// comparison.
			cbScales.SelectedItem = scales.FirstOrDefault((ScaleComboBoxItem s) => s.Scale.Id.ToString() == Settings.Instance.ScaleId);
			// Rebuilt from the ports present now. A saved port that is absent leaves the list
			// unselected, and the handler stays silent because m_isLoading is set.
			cbPorts.Items.Clear();
			cbPorts.Items.AddRange(SerialPort.GetPortNames());
			cbPorts.SelectedItem = SerialPort.GetPortNames().FirstOrDefault((string p) => p == Settings.Instance.ScalePort);
			// Set before the refresh. The designer starts this box checked, so a saved false
			// raises checkBox3_CheckedChanged, which disables the keyboard list.
			checkBox3.Checked = Settings.Instance.IsUsedPLUKeyboard;
			PLUKeyboardRefreash();
			// Also checked by default in the designer, so a saved false disables the scanner
			// controls through checkBox2_CheckedChanged.
			checkBox2.Checked = Settings.Instance.IsUseScanner;
			USBDevicesRefresh();
			// This fixed order is the order the print-mode arrow buttons step through.
			PrintTypeComboBoxItem[] wps = new List<PrintTypeComboBoxItem>
			{
				new PrintTypeComboBoxItem
				{
					Value = Settings.WeightProcessors.Bizerba
				},
				new PrintTypeComboBoxItem
				{
					Value = Settings.WeightProcessors.ZeroRequeired
				},
				new PrintTypeComboBoxItem
				{
					Value = Settings.WeightProcessors.LessThanMinimum
				}
			}.ToArray();
			checkBox_ComparatorMode.Checked = Settings.Instance.ComparatorMode;
			m_isEdit = true;
			cbPrintMode.DataSource = wps;
			m_isEdit = false;
			// Binding runs cbPrintMode_SelectedIndexChanged, which updates tolerance visibility
			// while m_isEdit blocks saving. Selecting the saved processor then sets visibility for
			// it and writes the same value back.
			cbPrintMode.SelectedItem = wps.FirstOrDefault((PrintTypeComboBoxItem pt) => pt.Value == Settings.Instance.WeightProcessor);
			// NumericUpDown throws if the saved value lies outside Minimum..Maximum, where Maximum
			// is 10000. The ValueChanged handler writes the same value back.
			nudMinWeightG.Value = Settings.Instance.MinStableWeight;
			numericUpDown_Tolerance.Value = Settings.Instance.Tolerance;
			chbPrintByScanner.Checked = Settings.Instance.PrintOnScanner;
			chbPrintByWeightStable.Checked = Settings.Instance.PrintByStable;
			fastBoxClosingCheckBox.Checked = Settings.Instance.FastBoxClosing;
			fastPalletClosingCheckBox.Checked = Settings.Instance.FastPalletClosing;
			checkBox1.Checked = Settings.Instance.AskNumberOfCopies;
			tbProjectFilePath.Text = Settings.Instance.CurrentProject;
			m_isLoading = false;
		}

		/// <summary>
		/// Lists serial ports and reselects the scanner port held in the registry. GetValue returns
		/// COM0 when the value is absent. If that port is not listed, the cleared list has no
		/// selection and the first port is taken. Outside Initialize the new selection runs
		/// cbUSBDevices_SelectedIndexChanged, so a fallback to the first port is also written to
		/// the registry, subject to the scale-port check.
		/// </summary>
		private void USBDevicesRefresh()
		{
			cbUSBDevices.Items.Clear();
			cbUSBDevices.Items.AddRange(SerialPort.GetPortNames());
			cbUSBDevices.SelectedItem = (string)Registry.GetValue("HKEY_CURRENT_USER\\BRALEZA\\SPD", "CurrentBSScannerSerialPort", "COM0");
			if (cbUSBDevices.SelectedItem == null && cbUSBDevices.Items.Count != 0)
			{
				cbUSBDevices.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Saves the portion printer's Id. A null selection, from no printers or a missing saved
		/// printer, leaves the stored Id unchanged.
		/// </summary>
		private void cbPrinters_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_isEdit && cbPrintersPortion.SelectedItem != null)
			{
				Settings.Instance.PrinterPortionId = ((BSLabelPrinter.ILabelPrinter)cbPrintersPortion.SelectedItem).Id;
			}
		}

		private void cbScales_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_isEdit && cbScales.SelectedItem != null)
			{
				Settings.Instance.ScaleId = ((ScaleComboBoxItem)cbScales.SelectedItem).Scale.Id.ToString();
			}
		}

		/// <summary>
		/// Rejects a port equal to the scanner's registry port while the scanner is in use, and
		/// reselects the saved scale port. That reselection runs this handler again. Example: with
		/// the scanner on COM3, picking COM3 shows the warning and the list returns to the saved
		/// port.
		/// </summary>
		private void cbPorts_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_isLoading)
			{
				return;
			}
			string port = (string)cbPorts.SelectedItem;
			string scannerPort = (string)Registry.GetValue("HKEY_CURRENT_USER\\BRALEZA\\SPD", "CurrentBSScannerSerialPort", "COM0");
			if (port == scannerPort && Settings.Instance.IsUseScanner)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(this, "Порт " + port + " занят сканером штрих-кода!", "Настройки", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				cbPorts.SelectedItem = Settings.Instance.ScalePort;
			}
			else
			{
				Settings.Instance.ScalePort = (string)cbPorts.SelectedItem;
			}
		}

		/// <summary>
		/// Cancel changes nothing. Choosing a file, even the current one, deletes the file at
		/// MagazinFileName and workstatus.xml in the SPD folder.
		/// </summary>
		private void bttnSelectProjectFile_Click(object sender, EventArgs e)
		{
			openFileDialog.Filter = "SimplePacking project (*.spb)|*.spb;";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				// With a project already loaded the check tells the user that the chosen one opens
				// after a restart; it is stored below either way, and the path box shows it.
				if (ChecksWhenLoadingTheProjectClass.Check())
				{
					Settings.Instance.CurrentProject = openFileDialog.FileName;
				}
				tbProjectFilePath.Text = openFileDialog.FileName;
				if (File.Exists(Settings.Instance.MagazinFileName))
				{
					File.Delete(Settings.Instance.MagazinFileName);
				}
				string path = Path.Combine(Utils.SPDDir, "workstatus.xml");
				if (File.Exists(path))
				{
					File.Delete(path);
				}
				Settings.Instance.CurrentProject = openFileDialog.FileName;
			}
		}

		/// <summary>
		/// ValueChanged fires on every change, including Initialize and the arrow buttons, so the
		/// setting follows the box.
		/// </summary>
		private void nudMinWeightG_ValueChanged(object sender, EventArgs e)
		{
			Settings.Instance.MinStableWeight = nudMinWeightG.Value;
		}

		private void chbPrintByScanner_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Instance.PrintOnScanner = chbPrintByScanner.Checked;
		}

		private void chbPrintByWeightStable_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Instance.PrintByStable = chbPrintByWeightStable.Checked;
		}

		private void bttnStateClear_Click(object sender, EventArgs e)
		{
			using (XtraStateEditForm form3 = new XtraStateEditForm())
			{
				form3.ShowDialog();
			}
		}

		/// <summary>
		/// The tolerance label, box and arrows are shown only for the Bizerba processor. Visibility
		/// is updated even while m_isEdit blocks saving.
		/// </summary>
		private void cbPrintMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_isEdit)
			{
				Settings.Instance.WeightProcessor = ((PrintTypeComboBoxItem)cbPrintMode.SelectedItem).Value;
			}
			if (((PrintTypeComboBoxItem)cbPrintMode.SelectedItem).Value == Settings.WeightProcessors.Bizerba)
			{
				label6.Visible = true;
				simpleButton24.Visible = true;
				simpleButton25.Visible = true;
				numericUpDown_Tolerance.Visible = true;
			}
			else
			{
				label6.Visible = false;
				simpleButton24.Visible = false;
				simpleButton25.Visible = false;
				numericUpDown_Tolerance.Visible = false;
			}
		}

		private void bttnShowOperationLog_Click(object sender, EventArgs e)
		{
			ShowFile(Settings.Instance.MagazinFileName);
		}

		private void bttnShowDiagnosticInfo_Click(object sender, EventArgs e)
		{
			ShowFile(Settings.Instance.LogFileName);
		}

		/// <summary>
		/// Process.Start does not check that the file exists; a missing file is left to notepad.
		/// Only a failure to start the process reaches the catch, which logs it and shows the
		/// message.
		/// </summary>
		private void ShowFile(string fileName)
		{
			try
			{
				Process.Start("notepad.exe", fileName);
			}
			catch (Exception ex)
			{
				Logger.Error(ex);
				DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, "Настройки", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// The conflict check runs only while scanner use is on. On a conflict the registry value
		/// is reselected, which reruns this handler. Otherwise the chosen port is written to the
		/// registry, not to Settings.
		/// </summary>
		private void cbUSBDevices_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_isLoading)
			{
				return;
			}
			string scannerPort = (string)cbUSBDevices.SelectedItem;
			if (scannerPort == Settings.Instance.ScalePort && Settings.Instance.IsUseScanner)
			{
				DevExpress.XtraEditors.XtraMessageBox.Show(this, "Порт " + scannerPort + " занят весами!", "Настройки", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				cbUSBDevices.SelectedItem = Registry.GetValue("HKEY_CURRENT_USER\\BRALEZA\\SPD", "CurrentBSScannerSerialPort", "COM0");
			}
			else
			{
				Registry.SetValue("HKEY_CURRENT_USER\\BRALEZA\\SPD", "CurrentBSScannerSerialPort", scannerPort);
			}
		}

		private void bttbUSBDevicesRefresh_Click(object sender, EventArgs e)
		{
			USBDevicesRefresh();
		}

		/// <summary>
		/// Steps one item forward and does not wrap: with 3 printers at index 2, index 3 exceeds 2
		/// and nothing happens. The new index raises SelectedIndexChanged, which saves the choice.
		/// The other arrow handlers for lists follow the same pattern.
		/// </summary>
		private void bttnPrinterRight_Click(object sender, EventArgs e)
		{
			int index = cbPrintersPortion.SelectedIndex;
			index++;
			if (index <= cbPrintersPortion.Items.Count - 1)
			{
				cbPrintersPortion.SelectedIndex = index;
			}
		}

		/// <summary>
		/// With no selection the index is -1, which gives -2 here, so nothing happens; the right
		/// arrow would pick item 0 instead.
		/// </summary>
		private void bttnPrinterLeft_Click(object sender, EventArgs e)
		{
			int index = cbPrintersPortion.SelectedIndex;
			index--;
			if (index >= 0)
			{
				cbPrintersPortion.SelectedIndex = index;
			}
		}

		private void bttnScannerRight_Click(object sender, EventArgs e)
		{
			int index = cbUSBDevices.SelectedIndex;
			index++;
			if (index <= cbUSBDevices.Items.Count - 1)
			{
				cbUSBDevices.SelectedIndex = index;
			}
		}

		private void bttnScannerLeft_Click(object sender, EventArgs e)
		{
			int index = cbUSBDevices.SelectedIndex;
			index--;
			if (index >= 0)
			{
				cbUSBDevices.SelectedIndex = index;
			}
		}

		private void bttnScaleRight_Click(object sender, EventArgs e)
		{
			int index = cbScales.SelectedIndex;
			index++;
			if (index <= cbScales.Items.Count - 1)
			{
				cbScales.SelectedIndex = index;
			}
		}

		private void bttnScaleLeft_Click(object sender, EventArgs e)
		{
			int index = cbScales.SelectedIndex;
			index--;
			if (index >= 0)
			{
				cbScales.SelectedIndex = index;
			}
		}

		private void bttnPortRight_Click(object sender, EventArgs e)
		{
			int index = cbPorts.SelectedIndex;
			index++;
			if (index <= cbPorts.Items.Count - 1)
			{
				cbPorts.SelectedIndex = index;
			}
		}

		private void bttnPortLeft_Click(object sender, EventArgs e)
		{
			int index = cbPorts.SelectedIndex;
			index--;
			if (index >= 0)
			{
				cbPorts.SelectedIndex = index;
			}
		}

		private void bttnPrintModeRight_Click(object sender, EventArgs e)
		{
			int index = cbPrintMode.SelectedIndex;
			index++;
			if (index <= cbPrintMode.Items.Count - 1)
			{
				cbPrintMode.SelectedIndex = index;
			}
		}

		private void bttnPrintModeLeft_Click(object sender, EventArgs e)
		{
			int index = cbPrintMode.SelectedIndex;
			index--;
			if (index >= 0)
			{
				cbPrintMode.SelectedIndex = index;
			}
		}

		/// <summary>
		/// Steps by the box's Increment. With the designer's 0.001 and Maximum 10000, 9999.999
		/// steps to 10000 and a further click does nothing.
		/// </summary>
		private void bttnMinWeightRight_Click(object sender, EventArgs e)
		{
			decimal value = nudMinWeightG.Value + nudMinWeightG.Increment;
			if (value <= nudMinWeightG.Maximum)
			{
				nudMinWeightG.Value = value;
			}
		}

		private void bttnMinWeightLeft_Click(object sender, EventArgs e)
		{
			decimal value = nudMinWeightG.Value - nudMinWeightG.Increment;
			if (value >= nudMinWeightG.Minimum)
			{
				nudMinWeightG.Value = value;
			}
		}

		private void fastBoxClosingCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Instance.FastBoxClosing = fastBoxClosingCheckBox.Checked;
		}

		private void fastPalletClosingCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Instance.FastPalletClosing = fastPalletClosingCheckBox.Checked;
		}

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Instance.AskNumberOfCopies = checkBox1.Checked;
		}

		private void checkBox2_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox2.Checked)
			{
				cbUSBDevices.Enabled = true;
				simpleButton12.Enabled = true;
				simpleButton11.Enabled = true;
				simpleButton13.Enabled = true;
				chbPrintByScanner.Enabled = true;
				Settings.Instance.IsUseScanner = true;
			}
			else
			{
				cbUSBDevices.Enabled = false;
				simpleButton12.Enabled = false;
				simpleButton11.Enabled = false;
				simpleButton13.Enabled = false;
				chbPrintByScanner.Enabled = false;
				Settings.Instance.IsUseScanner = false;
			}
		}

		/// <summary>
		/// Only the folder is chosen and the file name is fixed, so folder X gives
		/// X\simplepacking.log. The diagnostic-info button opens that path.
		/// </summary>
		private void simpleButton15_Click(object sender, EventArgs e)
		{
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				Settings.Instance.LogFileName = Path.Combine(folderBrowserDialog1.SelectedPath, "simplepacking.log");
			}
		}

		/// <summary>
		/// The folder gets a fixed log.csv. The operation-log button opens this path, and choosing
		/// a project deletes it.
		/// </summary>
		private void simpleButton16_Click(object sender, EventArgs e)
		{
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				Settings.Instance.MagazinFileName = Path.Combine(folderBrowserDialog1.SelectedPath, "log.csv");
			}
		}

		/// <summary>
		/// Saves the keyboard's device ID. A null selection, when the device is missing, keeps the
		/// stored ID.
		/// </summary>
		private void cbPluKeyboard_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_isLoading && cbPluKeyboard.SelectedItem != null)
			{
				Settings.Instance.PLUKeyboard = ((USBDeviceItem)cbPluKeyboard.SelectedItem).ID;
			}
		}

		private void simpleButton19_Click(object sender, EventArgs e)
		{
			PLUKeyboardRefreash();
		}

		/// <summary>
		/// Reloading the DataSource may raise SelectedIndexChanged. The flag keeps that from
		/// overwriting the saved keyboard before the saved one is reselected, and is then put back
		/// as it was, so that a refresh during Initialize keeps the loading flag set. A missing
		/// device leaves the selection empty.
		/// </summary>
		private void PLUKeyboardRefreash()
		{
			List<USBDeviceItem> devs = USBScanner.USBScanner.GetUSBDevices();
			bool isLoading = m_isLoading;
			m_isLoading = true;
			cbPluKeyboard.DataSource = devs;
			cbPluKeyboard.SelectedItem = devs.FirstOrDefault((USBDeviceItem x) => x.ID == Settings.Instance.PLUKeyboard);
			m_isLoading = isLoading;
		}

		private void checkBox3_CheckedChanged(object sender, EventArgs e)
		{
			cbPluKeyboard.Enabled = checkBox3.Checked;
			Settings.Instance.IsUsedPLUKeyboard = checkBox3.Checked;
		}

		/// <summary>
		/// The probe treats only a weight above zero as a hit, so the user must load the scale
		/// first. The button is disabled while a search runs, so that only one runs at a time.
		/// </summary>
		private async void sbttnScaleAutodetect_ClickAsync(object sender, EventArgs e)
		{
			if (DevExpress.XtraEditors.XtraMessageBox.Show(this, "Разместите груз на весах, чтобы значение веса было более 0 и нажмите Ок", "Настройки", MessageBoxButtons.OK, MessageBoxIcon.Asterisk) == DialogResult.OK)
			{
				sbttnScaleAutodetect.Enabled = false;
				await ScaleAutodetectAsync();
				// Restores the same enabled state that chckbWithoutScale_CheckedChanged would set.
				sbttnScaleAutodetect.Enabled = !Settings.Instance.IsWithoutScale;
			}
		}

		/// <summary>
		/// Tries each scale type, in friendly-name order, on each serial port. Each attempt waits
		/// up to one second for a first weight reading, and the search stops at the first positive
		/// one. On success, both lists are reselected and their change handlers save the scale and
		/// port.
		/// </summary>
		private async Task ScaleAutodetectAsync()
		{
			IScale detectedScale = null;
			string detectedPortName = null;
			bool detected = false;
			base.Cursor = Cursors.WaitCursor;
			int numChecked = 0;
			// This counts scale types, not scale-port pairs, so label4 advances once per scale.
			// For example, 4 scales on 3 ports show 1 to 4 of 4 while up to 12 probes run.
			int numTotal = ScaleEnumerator.Enumerate().Count();
			foreach (IScale item in (from x in ScaleEnumerator.Enumerate()
				orderby x.GetFriendlyName()
				select x))
			{
				numChecked++;
				// Ports are read again for each scale, so a port that appears or vanishes during
				// the search is picked up.
				string[] portNames = SerialPort.GetPortNames();
				foreach (string portName in portNames)
				{
					try
					{
						label1.Invoke(new Action(delegate
						{
							label1.Text = item.GetFriendlyName() + " - " + portName;
						}));
						label4.Invoke(new Action(delegate
						{
							label4.Text = $"Проверено {numChecked} из {numTotal}";
						}));
						// Each probe gets its own receiver and completion source. Only the first
						// WeightChanged counts, because TrySetResult ignores later calls.
						TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
						ScaleWeightReceiver scaleWeightReceiver = new ScaleWeightReceiver();
						Logger.Info("Checking \"" + item.GetFriendlyName() + "\" on port " + portName + "...");
						scaleWeightReceiver.ScaleId = item.Id.ToString();
						scaleWeightReceiver.ScalePort = portName;
						scaleWeightReceiver.WeightChanged += delegate(object sender, WeightChangedEventArgs eventArgs)
						{
							// A first reading that is null or zero gives false, and the probe
							// moves on without waiting for a later positive weight.
							tcs.TrySetResult(eventArgs.WeightInfo != null && eventArgs.WeightInfo.Weight > decimal.Zero);
						};
						// Caps each probe at one second, so a full miss takes about one second per
						// scale-port pair.
						await Task.WhenAny(Task.Delay(1000), tcs.Task);
						scaleWeightReceiver.Stop();
						// A timeout skips the "not found" log below and goes on to the next port.
						if (!tcs.Task.IsCompleted)
						{
							Logger.Warning(" timeout, not found");
							continue;
						}
						detected = tcs.Task.Result;
						if (detected)
						{
							detectedScale = item;
							detectedPortName = portName;
							break;
						}
						Logger.Warning(" not found");
					}
					catch (Exception ex)
					{
						Logger.Error(ex);
					}
				}
				if (detected)
				{
					break;
				}
			}
			base.Cursor = Cursors.Default;
			// A detection whose Id equals this fixed Guid is reported the same way as no
			// detection.
			if (detected && detectedScale.Id != new Guid("{B24F5945-4511-485A-B853-E722D38F1252}"))
			{
				Logger.Info("Detected Scale: \"" + detectedScale.GetFriendlyName() + "\" on port " + detectedPortName);
				// Rebuilt in enumeration order, without the name sort used in Initialize. m_isEdit
				// keeps the binding from saving the first scale.
				ScaleComboBoxItem[] scales = (from s in ScaleEnumerator.Enumerate()
					select new ScaleComboBoxItem
					{
						Scale = s
					}).ToArray();
				m_isEdit = true;
				cbScales.DataSource = scales;
				m_isEdit = false;
				// m_isEdit is already false, so this selection runs cbScales_SelectedIndexChanged,
				// which saves the detected ScaleId.
				cbScales.SelectedItem = scales.FirstOrDefault((ScaleComboBoxItem s) => s.Scale.Id == detectedScale.Id);
				cbPorts.Items.Clear();
				cbPorts.Items.AddRange(SerialPort.GetPortNames());
				// Raises cbPorts_SelectedIndexChanged with m_isLoading clear, which saves
				// ScalePort unless it collides with the scanner port.
				cbPorts.SelectedItem = SerialPort.GetPortNames().FirstOrDefault((string p) => p == detectedPortName);
				DevExpress.XtraEditors.XtraMessageBox.Show(this, "Весы успешно определены", "Настройки", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
			else
			{
				Logger.Warning("Scales are not detected");
				DevExpress.XtraEditors.XtraMessageBox.Show(this, "Не удалось определить весы", "Настройки", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		/// <summary>
		/// Left arrow for the box-printer list, using the same stepping as bttnPrinterLeft_Click;
		/// the next three handlers cover the box and pallet lists.
		/// </summary>
		private void simpleButton20_Click(object sender, EventArgs e)
		{
			int index = cbPrintersBox.SelectedIndex;
			index--;
			if (index >= 0)
			{
				cbPrintersBox.SelectedIndex = index;
			}
		}

		private void simpleButton21_Click(object sender, EventArgs e)
		{
			int index = cbPrintersBox.SelectedIndex;
			index++;
			if (index <= cbPrintersBox.Items.Count - 1)
			{
				cbPrintersBox.SelectedIndex = index;
			}
		}

		private void simpleButton22_Click(object sender, EventArgs e)
		{
			int index = cbPrintersPallet.SelectedIndex;
			index--;
			if (index >= 0)
			{
				cbPrintersPallet.SelectedIndex = index;
			}
		}

		private void simpleButton23_Click(object sender, EventArgs e)
		{
			int index = cbPrintersPallet.SelectedIndex;
			index++;
			if (index <= cbPrintersPallet.Items.Count - 1)
			{
				cbPrintersPallet.SelectedIndex = index;
			}
		}

		/// <summary>
		/// Saves the box printer's Id; a null selection keeps the stored Id.
		/// </summary>
		private void cbPrintersBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_isEdit && cbPrintersBox.SelectedItem != null)
			{
				Settings.Instance.PrinterBoxId = ((BSLabelPrinter.ILabelPrinter)cbPrintersBox.SelectedItem).Id;
			}
		}

		/// <summary>
		/// Saves the pallet printer's Id; a null selection keeps the stored Id.
		/// </summary>
		private void cbPrintersPallet_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!m_isEdit && cbPrintersPallet.SelectedItem != null)
			{
				Settings.Instance.PrinterPalletId = ((BSLabelPrinter.ILabelPrinter)cbPrintersPallet.SelectedItem).Id;
			}
		}

		/// <summary>
		/// Disables the scale list, the port list, autodetection and the arrows of both lists
		/// (simpleButton4 and simpleButton1 for scales, simpleButton5 and simpleButton6 for ports).
		/// </summary>
		private void chckbWithoutScale_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Instance.IsWithoutScale = chckbWithoutScale.Checked;
			cbScales.Enabled = !Settings.Instance.IsWithoutScale;
			cbPorts.Enabled = !Settings.Instance.IsWithoutScale;
			sbttnScaleAutodetect.Enabled = !Settings.Instance.IsWithoutScale;
			simpleButton4.Enabled = !Settings.Instance.IsWithoutScale;
			simpleButton1.Enabled = !Settings.Instance.IsWithoutScale;
			simpleButton5.Enabled = !Settings.Instance.IsWithoutScale;
			simpleButton6.Enabled = !Settings.Instance.IsWithoutScale;
		}

		private void numericUpDown_Tolerance_ValueChanged(object sender, EventArgs e)
		{
			Settings.Instance.Tolerance = numericUpDown_Tolerance.Value;
		}

		/// <summary>
		/// Steps the tolerance down by the designer's Increment of 0.001, stopping at Minimum. The
		/// ValueChanged handler saves the new value.
		/// </summary>
		private void simpleButton24_Click(object sender, EventArgs e)
		{
			decimal value = numericUpDown_Tolerance.Value - numericUpDown_Tolerance.Increment;
			if (value >= numericUpDown_Tolerance.Minimum)
			{
				numericUpDown_Tolerance.Value = value;
			}
		}

		/// <summary>
		/// Steps the tolerance up by 0.001, stopping at the Maximum of 10000.
		/// </summary>
		private void simpleButton25_Click(object sender, EventArgs e)
		{
			decimal value = numericUpDown_Tolerance.Value + numericUpDown_Tolerance.Increment;
			if (value <= numericUpDown_Tolerance.Maximum)
			{
				numericUpDown_Tolerance.Value = value;
			}
		}

		/// <summary>
		/// Clear leaves no selection, so the first port is taken whenever any exist. That runs
		/// cbPorts_SelectedIndexChanged, which saves it as the scale port unless it collides with
		/// the scanner port.
		/// </summary>
		private void simpleButton26_Click(object sender, EventArgs e)
		{
			cbPorts.Items.Clear();
			cbPorts.Items.AddRange(SerialPort.GetPortNames());
			if (cbPorts.SelectedItem == null && cbPorts.Items.Count != 0)
			{
				cbPorts.SelectedIndex = 0;
			}
		}

		private void checkBox_ComparatorMode_CheckedChanged(object sender, EventArgs e)
		{
			Settings.Instance.ComparatorMode = checkBox_ComparatorMode.Checked;
		}

		/// <summary>
		/// components holds designer-created components. The child controls are disposed through
		/// base.Dispose via the Controls collection.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds nine group boxes inside panel1, each pairing a list or value box with
		/// undo/redo-icon arrow buttons wired to the stepping handlers. Texts, positions and sizes
		/// come from the resource file via ApplyResources. Both numeric boxes get three decimals,
		/// an Increment of 0.001 and a Maximum of 10000 inside BeginInit/EndInit. checkBox2 and
		/// checkBox3 start checked, so Initialize's assignment of a saved false raises their
		/// CheckedChanged handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimplePackingDesktop.Controls.SettingsControlEx));
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox9 = new System.Windows.Forms.GroupBox();
			this.simpleButton22 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton23 = new DevExpress.XtraEditors.SimpleButton();
			this.cbPrintersPallet = new System.Windows.Forms.ComboBox();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.simpleButton20 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton21 = new DevExpress.XtraEditors.SimpleButton();
			this.cbPrintersBox = new System.Windows.Forms.ComboBox();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.numericUpDown_Tolerance = new System.Windows.Forms.NumericUpDown();
			this.simpleButton24 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton25 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton10 = new DevExpress.XtraEditors.SimpleButton();
			this.label3 = new System.Windows.Forms.Label();
			this.simpleButton9 = new DevExpress.XtraEditors.SimpleButton();
			this.nudMinWeightG = new System.Windows.Forms.NumericUpDown();
			this.simpleButton8 = new DevExpress.XtraEditors.SimpleButton();
			this.chbPrintByWeightStable = new System.Windows.Forms.CheckBox();
			this.simpleButton7 = new DevExpress.XtraEditors.SimpleButton();
			this.label5 = new System.Windows.Forms.Label();
			this.cbPrintMode = new System.Windows.Forms.ComboBox();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.simpleButton19 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton17 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton18 = new DevExpress.XtraEditors.SimpleButton();
			this.cbPluKeyboard = new System.Windows.Forms.ComboBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.fastPalletClosingCheckBox = new System.Windows.Forms.CheckBox();
			this.fastBoxClosingCheckBox = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
			this.cbPrintersPortion = new System.Windows.Forms.ComboBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.simpleButton13 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton12 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton11 = new DevExpress.XtraEditors.SimpleButton();
			this.cbUSBDevices = new System.Windows.Forms.ComboBox();
			this.chbPrintByScanner = new System.Windows.Forms.CheckBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.simpleButton16 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton15 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton14 = new DevExpress.XtraEditors.SimpleButton();
			this.bttnShowDiagnosticInfo = new System.Windows.Forms.Button();
			this.bttnStateClear = new System.Windows.Forms.Button();
			this.bttnShowOperationLog = new System.Windows.Forms.Button();
			this.tbProjectFilePath = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.simpleButton26 = new DevExpress.XtraEditors.SimpleButton();
			this.chckbWithoutScale = new System.Windows.Forms.CheckBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.sbttnScaleAutodetect = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton6 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton5 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton4 = new DevExpress.XtraEditors.SimpleButton();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.label2 = new System.Windows.Forms.Label();
			this.cbPorts = new System.Windows.Forms.ComboBox();
			this.cbScales = new System.Windows.Forms.ComboBox();
			this.checkBox_ComparatorMode = new System.Windows.Forms.CheckBox();
			this.panel1.SuspendLayout();
			this.groupBox9.SuspendLayout();
			this.groupBox8.SuspendLayout();
			this.groupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.numericUpDown_Tolerance).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.nudMinWeightG).BeginInit();
			this.groupBox6.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			base.SuspendLayout();
			this.openFileDialog.FileName = "openFileDialog";
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.groupBox9);
			this.panel1.Controls.Add(this.groupBox8);
			this.panel1.Controls.Add(this.groupBox7);
			this.panel1.Controls.Add(this.groupBox6);
			this.panel1.Controls.Add(this.groupBox4);
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.groupBox5);
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Name = "panel1";
			this.groupBox9.Controls.Add(this.simpleButton22);
			this.groupBox9.Controls.Add(this.simpleButton23);
			this.groupBox9.Controls.Add(this.cbPrintersPallet);
			this.groupBox9.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.groupBox9, "groupBox9");
			this.groupBox9.Name = "groupBox9";
			this.groupBox9.TabStop = false;
			this.simpleButton22.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton22.ImageOptions.SvgImage = SimplePackingDesktop.Properties.Resources.undo;
			this.simpleButton22.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton22, "simpleButton22");
			this.simpleButton22.Name = "simpleButton22";
			this.simpleButton22.Click += new System.EventHandler(simpleButton22_Click);
			this.simpleButton23.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton23.ImageOptions.SvgImage = SimplePackingDesktop.Properties.Resources.redo;
			this.simpleButton23.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton23, "simpleButton23");
			this.simpleButton23.Name = "simpleButton23";
			this.simpleButton23.Click += new System.EventHandler(simpleButton23_Click);
			this.cbPrintersPallet.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cbPrintersPallet.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbPrintersPallet.BackColor = System.Drawing.SystemColors.Window;
			this.cbPrintersPallet.Cursor = System.Windows.Forms.Cursors.Default;
			this.cbPrintersPallet.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbPrintersPallet.FormattingEnabled = true;
			resources.ApplyResources(this.cbPrintersPallet, "cbPrintersPallet");
			this.cbPrintersPallet.Name = "cbPrintersPallet";
			this.cbPrintersPallet.SelectedIndexChanged += new System.EventHandler(cbPrintersPallet_SelectedIndexChanged);
			this.groupBox8.Controls.Add(this.simpleButton20);
			this.groupBox8.Controls.Add(this.simpleButton21);
			this.groupBox8.Controls.Add(this.cbPrintersBox);
			this.groupBox8.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.groupBox8, "groupBox8");
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.TabStop = false;
			this.simpleButton20.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton20.ImageOptions.SvgImage = SimplePackingDesktop.Properties.Resources.undo;
			this.simpleButton20.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton20, "simpleButton20");
			this.simpleButton20.Name = "simpleButton20";
			this.simpleButton20.Click += new System.EventHandler(simpleButton20_Click);
			this.simpleButton21.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton21.ImageOptions.SvgImage = SimplePackingDesktop.Properties.Resources.redo;
			this.simpleButton21.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton21, "simpleButton21");
			this.simpleButton21.Name = "simpleButton21";
			this.simpleButton21.Click += new System.EventHandler(simpleButton21_Click);
			this.cbPrintersBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cbPrintersBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbPrintersBox.BackColor = System.Drawing.SystemColors.Window;
			this.cbPrintersBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.cbPrintersBox.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbPrintersBox.FormattingEnabled = true;
			resources.ApplyResources(this.cbPrintersBox, "cbPrintersBox");
			this.cbPrintersBox.Name = "cbPrintersBox";
			this.cbPrintersBox.SelectedIndexChanged += new System.EventHandler(cbPrintersBox_SelectedIndexChanged);
			this.groupBox7.Controls.Add(this.checkBox_ComparatorMode);
			this.groupBox7.Controls.Add(this.label6);
			this.groupBox7.Controls.Add(this.numericUpDown_Tolerance);
			this.groupBox7.Controls.Add(this.simpleButton24);
			this.groupBox7.Controls.Add(this.simpleButton25);
			this.groupBox7.Controls.Add(this.simpleButton10);
			this.groupBox7.Controls.Add(this.label3);
			this.groupBox7.Controls.Add(this.simpleButton9);
			this.groupBox7.Controls.Add(this.nudMinWeightG);
			this.groupBox7.Controls.Add(this.simpleButton8);
			this.groupBox7.Controls.Add(this.chbPrintByWeightStable);
			this.groupBox7.Controls.Add(this.simpleButton7);
			this.groupBox7.Controls.Add(this.label5);
			this.groupBox7.Controls.Add(this.cbPrintMode);
			this.groupBox7.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.groupBox7, "groupBox7");
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.TabStop = false;
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			this.numericUpDown_Tolerance.BackColor = System.Drawing.SystemColors.Window;
			this.numericUpDown_Tolerance.DecimalPlaces = 3;
			this.numericUpDown_Tolerance.ForeColor = System.Drawing.SystemColors.ControlText;
			this.numericUpDown_Tolerance.Increment = new decimal(new int[4] { 1, 0, 0, 196608 });
			resources.ApplyResources(this.numericUpDown_Tolerance, "numericUpDown_Tolerance");
			this.numericUpDown_Tolerance.Maximum = new decimal(new int[4] { 10000, 0, 0, 0 });
			this.numericUpDown_Tolerance.Name = "numericUpDown_Tolerance";
			this.numericUpDown_Tolerance.ValueChanged += new System.EventHandler(numericUpDown_Tolerance_ValueChanged);
			this.simpleButton24.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton24.ImageOptions.SvgImage = SimplePackingDesktop.Properties.Resources.undo;
			this.simpleButton24.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton24, "simpleButton24");
			this.simpleButton24.Name = "simpleButton24";
			this.simpleButton24.Click += new System.EventHandler(simpleButton24_Click);
			this.simpleButton25.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton25.ImageOptions.SvgImage = SimplePackingDesktop.Properties.Resources.redo;
			this.simpleButton25.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton25, "simpleButton25");
			this.simpleButton25.Name = "simpleButton25";
			this.simpleButton25.Click += new System.EventHandler(simpleButton25_Click);
			this.simpleButton10.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton10.ImageOptions.SvgImage = SimplePackingDesktop.Properties.Resources.redo;
			this.simpleButton10.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton10, "simpleButton10");
			this.simpleButton10.Name = "simpleButton10";
			this.simpleButton10.Click += new System.EventHandler(bttnPrintModeRight_Click);
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			this.simpleButton9.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton9.ImageOptions.SvgImage = SimplePackingDesktop.Properties.Resources.undo;
			this.simpleButton9.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton9, "simpleButton9");
			this.simpleButton9.Name = "simpleButton9";
			this.simpleButton9.Click += new System.EventHandler(bttnPrintModeLeft_Click);
			this.nudMinWeightG.BackColor = System.Drawing.SystemColors.Window;
			this.nudMinWeightG.DecimalPlaces = 3;
			this.nudMinWeightG.ForeColor = System.Drawing.SystemColors.ControlText;
			this.nudMinWeightG.Increment = new decimal(new int[4] { 1, 0, 0, 196608 });
			resources.ApplyResources(this.nudMinWeightG, "nudMinWeightG");
			this.nudMinWeightG.Maximum = new decimal(new int[4] { 10000, 0, 0, 0 });
			this.nudMinWeightG.Name = "nudMinWeightG";
			this.nudMinWeightG.ValueChanged += new System.EventHandler(nudMinWeightG_ValueChanged);
			this.simpleButton8.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton8.ImageOptions.SvgImage = SimplePackingDesktop.Properties.Resources.undo;
			this.simpleButton8.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton8, "simpleButton8");
			this.simpleButton8.Name = "simpleButton8";
			this.simpleButton8.Click += new System.EventHandler(bttnMinWeightLeft_Click);
			resources.ApplyResources(this.chbPrintByWeightStable, "chbPrintByWeightStable");
			this.chbPrintByWeightStable.Name = "chbPrintByWeightStable";
			this.chbPrintByWeightStable.UseVisualStyleBackColor = true;
			this.chbPrintByWeightStable.CheckedChanged += new System.EventHandler(chbPrintByWeightStable_CheckedChanged);
			this.simpleButton7.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton7.ImageOptions.SvgImage = SimplePackingDesktop.Properties.Resources.redo;
			this.simpleButton7.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton7, "simpleButton7");
			this.simpleButton7.Name = "simpleButton7";
			this.simpleButton7.Click += new System.EventHandler(bttnMinWeightRight_Click);
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			this.cbPrintMode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cbPrintMode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbPrintMode.BackColor = System.Drawing.SystemColors.Window;
			this.cbPrintMode.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbPrintMode.FormattingEnabled = true;
			resources.ApplyResources(this.cbPrintMode, "cbPrintMode");
			this.cbPrintMode.Name = "cbPrintMode";
			this.cbPrintMode.SelectedIndexChanged += new System.EventHandler(cbPrintMode_SelectedIndexChanged);
			this.groupBox6.Controls.Add(this.checkBox3);
			this.groupBox6.Controls.Add(this.simpleButton19);
			this.groupBox6.Controls.Add(this.simpleButton17);
			this.groupBox6.Controls.Add(this.simpleButton18);
			this.groupBox6.Controls.Add(this.cbPluKeyboard);
			this.groupBox6.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.groupBox6, "groupBox6");
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.TabStop = false;
			resources.ApplyResources(this.checkBox3, "checkBox3");
			this.checkBox3.Checked = true;
			this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.UseVisualStyleBackColor = true;
			this.checkBox3.CheckedChanged += new System.EventHandler(checkBox3_CheckedChanged);
			this.simpleButton19.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton19.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton19.ImageOptions.SvgImage");
			this.simpleButton19.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton19, "simpleButton19");
			this.simpleButton19.Name = "simpleButton19";
			this.simpleButton19.Click += new System.EventHandler(simpleButton19_Click);
			this.simpleButton17.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton17.ImageOptions.SvgImage = SimplePackingDesktop.Properties.Resources.undo;
			this.simpleButton17.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton17, "simpleButton17");
			this.simpleButton17.Name = "simpleButton17";
			this.simpleButton18.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton18.ImageOptions.SvgImage = SimplePackingDesktop.Properties.Resources.redo;
			this.simpleButton18.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton18, "simpleButton18");
			this.simpleButton18.Name = "simpleButton18";
			this.cbPluKeyboard.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cbPluKeyboard.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbPluKeyboard.BackColor = System.Drawing.SystemColors.Window;
			this.cbPluKeyboard.Cursor = System.Windows.Forms.Cursors.Default;
			this.cbPluKeyboard.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbPluKeyboard.FormattingEnabled = true;
			resources.ApplyResources(this.cbPluKeyboard, "cbPluKeyboard");
			this.cbPluKeyboard.Name = "cbPluKeyboard";
			this.cbPluKeyboard.SelectedIndexChanged += new System.EventHandler(cbPluKeyboard_SelectedIndexChanged);
			this.groupBox4.Controls.Add(this.checkBox1);
			this.groupBox4.Controls.Add(this.fastPalletClosingCheckBox);
			this.groupBox4.Controls.Add(this.fastBoxClosingCheckBox);
			this.groupBox4.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.groupBox4, "groupBox4");
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.TabStop = false;
			resources.ApplyResources(this.checkBox1, "checkBox1");
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.CheckedChanged += new System.EventHandler(checkBox1_CheckedChanged);
			resources.ApplyResources(this.fastPalletClosingCheckBox, "fastPalletClosingCheckBox");
			this.fastPalletClosingCheckBox.Name = "fastPalletClosingCheckBox";
			this.fastPalletClosingCheckBox.UseVisualStyleBackColor = true;
			this.fastPalletClosingCheckBox.CheckedChanged += new System.EventHandler(fastPalletClosingCheckBox_CheckedChanged);
			resources.ApplyResources(this.fastBoxClosingCheckBox, "fastBoxClosingCheckBox");
			this.fastBoxClosingCheckBox.Name = "fastBoxClosingCheckBox";
			this.fastBoxClosingCheckBox.UseVisualStyleBackColor = true;
			this.fastBoxClosingCheckBox.CheckedChanged += new System.EventHandler(fastBoxClosingCheckBox_CheckedChanged);
			this.groupBox1.Controls.Add(this.simpleButton3);
			this.groupBox1.Controls.Add(this.simpleButton2);
			this.groupBox1.Controls.Add(this.cbPrintersPortion);
			this.groupBox1.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			this.simpleButton3.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton3.ImageOptions.SvgImage = SimplePackingDesktop.Properties.Resources.undo;
			this.simpleButton3.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton3, "simpleButton3");
			this.simpleButton3.Name = "simpleButton3";
			this.simpleButton3.Click += new System.EventHandler(bttnPrinterLeft_Click);
			this.simpleButton2.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton2.ImageOptions.SvgImage = SimplePackingDesktop.Properties.Resources.redo;
			this.simpleButton2.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton2, "simpleButton2");
			this.simpleButton2.Name = "simpleButton2";
			this.simpleButton2.Click += new System.EventHandler(bttnPrinterRight_Click);
			this.cbPrintersPortion.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cbPrintersPortion.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbPrintersPortion.BackColor = System.Drawing.SystemColors.Window;
			this.cbPrintersPortion.Cursor = System.Windows.Forms.Cursors.Default;
			this.cbPrintersPortion.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbPrintersPortion.FormattingEnabled = true;
			resources.ApplyResources(this.cbPrintersPortion, "cbPrintersPortion");
			this.cbPrintersPortion.Name = "cbPrintersPortion";
			this.cbPrintersPortion.SelectedIndexChanged += new System.EventHandler(cbPrinters_SelectedIndexChanged);
			this.groupBox5.Controls.Add(this.checkBox2);
			this.groupBox5.Controls.Add(this.simpleButton13);
			this.groupBox5.Controls.Add(this.simpleButton12);
			this.groupBox5.Controls.Add(this.simpleButton11);
			this.groupBox5.Controls.Add(this.cbUSBDevices);
			this.groupBox5.Controls.Add(this.chbPrintByScanner);
			this.groupBox5.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.groupBox5, "groupBox5");
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.TabStop = false;
			resources.ApplyResources(this.checkBox2, "checkBox2");
			this.checkBox2.Checked = true;
			this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.UseVisualStyleBackColor = true;
			this.checkBox2.CheckedChanged += new System.EventHandler(checkBox2_CheckedChanged);
			this.simpleButton13.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton13.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton13.ImageOptions.SvgImage");
			this.simpleButton13.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton13, "simpleButton13");
			this.simpleButton13.Name = "simpleButton13";
			this.simpleButton13.Click += new System.EventHandler(bttbUSBDevicesRefresh_Click);
			this.simpleButton12.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton12.ImageOptions.SvgImage = SimplePackingDesktop.Properties.Resources.undo;
			this.simpleButton12.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton12, "simpleButton12");
			this.simpleButton12.Name = "simpleButton12";
			this.simpleButton12.Click += new System.EventHandler(bttnScannerLeft_Click);
			this.simpleButton11.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton11.ImageOptions.SvgImage = SimplePackingDesktop.Properties.Resources.redo;
			this.simpleButton11.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton11, "simpleButton11");
			this.simpleButton11.Name = "simpleButton11";
			this.simpleButton11.Click += new System.EventHandler(bttnScannerRight_Click);
			this.cbUSBDevices.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cbUSBDevices.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbUSBDevices.BackColor = System.Drawing.SystemColors.Window;
			this.cbUSBDevices.Cursor = System.Windows.Forms.Cursors.Default;
			this.cbUSBDevices.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbUSBDevices.FormattingEnabled = true;
			resources.ApplyResources(this.cbUSBDevices, "cbUSBDevices");
			this.cbUSBDevices.Name = "cbUSBDevices";
			this.cbUSBDevices.SelectedIndexChanged += new System.EventHandler(cbUSBDevices_SelectedIndexChanged);
			resources.ApplyResources(this.chbPrintByScanner, "chbPrintByScanner");
			this.chbPrintByScanner.Name = "chbPrintByScanner";
			this.chbPrintByScanner.UseVisualStyleBackColor = true;
			this.chbPrintByScanner.CheckedChanged += new System.EventHandler(chbPrintByScanner_CheckedChanged);
			this.groupBox3.Controls.Add(this.simpleButton16);
			this.groupBox3.Controls.Add(this.simpleButton15);
			this.groupBox3.Controls.Add(this.simpleButton14);
			this.groupBox3.Controls.Add(this.bttnShowDiagnosticInfo);
			this.groupBox3.Controls.Add(this.bttnStateClear);
			this.groupBox3.Controls.Add(this.bttnShowOperationLog);
			this.groupBox3.Controls.Add(this.tbProjectFilePath);
			this.groupBox3.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			this.simpleButton16.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton16.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton16.ImageOptions.SvgImage");
			this.simpleButton16.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton16, "simpleButton16");
			this.simpleButton16.Name = "simpleButton16";
			this.simpleButton16.Click += new System.EventHandler(simpleButton16_Click);
			this.simpleButton15.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton15.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton15.ImageOptions.SvgImage");
			this.simpleButton15.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton15, "simpleButton15");
			this.simpleButton15.Name = "simpleButton15";
			this.simpleButton15.Click += new System.EventHandler(simpleButton15_Click);
			this.simpleButton14.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton14.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton14.ImageOptions.SvgImage");
			this.simpleButton14.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton14, "simpleButton14");
			this.simpleButton14.Name = "simpleButton14";
			this.simpleButton14.Click += new System.EventHandler(bttnSelectProjectFile_Click);
			this.bttnShowDiagnosticInfo.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.bttnShowDiagnosticInfo, "bttnShowDiagnosticInfo");
			this.bttnShowDiagnosticInfo.Name = "bttnShowDiagnosticInfo";
			this.bttnShowDiagnosticInfo.UseVisualStyleBackColor = true;
			this.bttnShowDiagnosticInfo.Click += new System.EventHandler(bttnShowDiagnosticInfo_Click);
			this.bttnStateClear.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.bttnStateClear, "bttnStateClear");
			this.bttnStateClear.ForeColor = System.Drawing.SystemColors.ControlText;
			this.bttnStateClear.Name = "bttnStateClear";
			this.bttnStateClear.UseVisualStyleBackColor = false;
			this.bttnStateClear.Click += new System.EventHandler(bttnStateClear_Click);
			this.bttnShowOperationLog.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.bttnShowOperationLog, "bttnShowOperationLog");
			this.bttnShowOperationLog.Name = "bttnShowOperationLog";
			this.bttnShowOperationLog.UseVisualStyleBackColor = true;
			this.bttnShowOperationLog.Click += new System.EventHandler(bttnShowOperationLog_Click);
			this.tbProjectFilePath.BackColor = System.Drawing.SystemColors.Window;
			this.tbProjectFilePath.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			resources.ApplyResources(this.tbProjectFilePath, "tbProjectFilePath");
			this.tbProjectFilePath.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tbProjectFilePath.Name = "tbProjectFilePath";
			this.groupBox2.Controls.Add(this.simpleButton26);
			this.groupBox2.Controls.Add(this.chckbWithoutScale);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.sbttnScaleAutodetect);
			this.groupBox2.Controls.Add(this.simpleButton6);
			this.groupBox2.Controls.Add(this.simpleButton5);
			this.groupBox2.Controls.Add(this.simpleButton4);
			this.groupBox2.Controls.Add(this.simpleButton1);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.cbPorts);
			this.groupBox2.Controls.Add(this.cbScales);
			this.groupBox2.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			this.simpleButton26.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton26.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton26.ImageOptions.SvgImage");
			this.simpleButton26.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton26, "simpleButton26");
			this.simpleButton26.Name = "simpleButton26";
			this.simpleButton26.Click += new System.EventHandler(simpleButton26_Click);
			resources.ApplyResources(this.chckbWithoutScale, "chckbWithoutScale");
			this.chckbWithoutScale.Name = "chckbWithoutScale";
			this.chckbWithoutScale.UseVisualStyleBackColor = true;
			this.chckbWithoutScale.CheckedChanged += new System.EventHandler(chckbWithoutScale_CheckedChanged);
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			this.sbttnScaleAutodetect.Appearance.Font = (System.Drawing.Font)resources.GetObject("sbttnScaleAutodetect.Appearance.Font");
			this.sbttnScaleAutodetect.Appearance.Options.UseFont = true;
			this.sbttnScaleAutodetect.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.sbttnScaleAutodetect.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.sbttnScaleAutodetect, "sbttnScaleAutodetect");
			this.sbttnScaleAutodetect.Name = "sbttnScaleAutodetect";
			this.sbttnScaleAutodetect.Click += new System.EventHandler(sbttnScaleAutodetect_ClickAsync);
			this.simpleButton6.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton6.ImageOptions.SvgImage = SimplePackingDesktop.Properties.Resources.redo;
			this.simpleButton6.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton6, "simpleButton6");
			this.simpleButton6.Name = "simpleButton6";
			this.simpleButton6.Click += new System.EventHandler(bttnPortRight_Click);
			this.simpleButton5.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton5.ImageOptions.SvgImage = SimplePackingDesktop.Properties.Resources.undo;
			this.simpleButton5.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton5, "simpleButton5");
			this.simpleButton5.Name = "simpleButton5";
			this.simpleButton5.Click += new System.EventHandler(bttnPortLeft_Click);
			this.simpleButton4.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton4.ImageOptions.SvgImage = SimplePackingDesktop.Properties.Resources.undo;
			this.simpleButton4.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton4, "simpleButton4");
			this.simpleButton4.Name = "simpleButton4";
			this.simpleButton4.Click += new System.EventHandler(bttnScaleLeft_Click);
			this.simpleButton1.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButton1.ImageOptions.SvgImage = SimplePackingDesktop.Properties.Resources.redo;
			this.simpleButton1.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.simpleButton1, "simpleButton1");
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Click += new System.EventHandler(bttnScaleRight_Click);
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			this.cbPorts.BackColor = System.Drawing.SystemColors.Window;
			this.cbPorts.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbPorts.FormattingEnabled = true;
			resources.ApplyResources(this.cbPorts, "cbPorts");
			this.cbPorts.Name = "cbPorts";
			this.cbPorts.SelectedIndexChanged += new System.EventHandler(cbPorts_SelectedIndexChanged);
			this.cbScales.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cbScales.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cbScales.BackColor = System.Drawing.SystemColors.Window;
			this.cbScales.ForeColor = System.Drawing.SystemColors.ControlText;
			this.cbScales.FormattingEnabled = true;
			resources.ApplyResources(this.cbScales, "cbScales");
			this.cbScales.Name = "cbScales";
			this.cbScales.SelectedIndexChanged += new System.EventHandler(cbScales_SelectedIndexChanged);
			resources.ApplyResources(this.checkBox_ComparatorMode, "checkBox_ComparatorMode");
			this.checkBox_ComparatorMode.Name = "checkBox_ComparatorMode";
			this.checkBox_ComparatorMode.UseVisualStyleBackColor = true;
			this.checkBox_ComparatorMode.CheckedChanged += new System.EventHandler(checkBox_ComparatorMode_CheckedChanged);
			base.Appearance.Font = (System.Drawing.Font)resources.GetObject("SettingsControlEx.Appearance.Font");
			base.Appearance.Options.UseFont = true;
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(this.panel1);
			base.Name = "SettingsControlEx";
			this.panel1.ResumeLayout(false);
			this.groupBox9.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.numericUpDown_Tolerance).EndInit();
			((System.ComponentModel.ISupportInitialize)this.nudMinWeightG).EndInit();
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
