/*
 * Sets up and runs a single-mode packing screen. Initialize loads the current project and checks
 * the license or subscription. It then builds the journal, the optional state saver, the resolver,
 * the registrator and the printer, fills the product-type and operator lists, and wires an
 * optional COM barcode scanner and the scale weight receiver. Each scale reading then goes through
 * ScaleWeightReceiver_WeightChanged, which stores the reading, subtracts the selected tare,
 * recolours the weight labels through Invoke and passes the reading to the weight processor.
 * Locking or unlocking the Windows session sets or clears the pause flag.
 */
using BSCOMScanner;
using BSLogs;
using BSScaleLib;
using Common;
using Common.Formula;
using Common.WeightProcessors;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using HonestSign.Controls;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WeightInfo = BSScaleLib.WeightInfo;

namespace SimplePackingDesktop.Controls
{
	public partial class SingleModeControlEx : XtraUserControl, IBaseControl
	{
		private const string CLOSE_BOX_CMD = "CMD000001";

		private const string CLOSE_CONTAINER_CMD = "CMD000002";

		private const string REPEAT_LAST_LABEL_CMD = "CMD000003";

		private const string CANCEL_LAST_LABEL_CMD = "CMD000004";

		private USBScanner.USBScanner m_usbScanner;

		private PLUKeyboardControl m_pluKeyboardControl;

		private string m_workStatusFileName;

		private Project m_project;

		private Journal m_journal;

		private JournalWriter m_journalWriter;

		private StateSaver m_stateSaver;

		private Resolver m_resolver;

		/// <summary>
		/// Copied from Settings.PrintByStable during Initialize.
		/// </summary>
		private bool m_printByStable;

		/// <summary>
		/// Copied from Settings.PrintOnScanner during Initialize.
		/// </summary>
		private bool m_printOnScanner;

		private Registrator m_registrator;

		/// <summary>
		/// Stays null until WeightProcessorInit assigns it, so the weight handler checks it for
		/// null before use.
		/// </summary>
		private IWeightProcessor m_weightProcessor;

		private CommonItemComboBoxItem[] m_products;

		/// <summary>
		/// Holds only the product types that have at least one product row, sorted by name.
		/// </summary>
		private List<CommonItemComboBoxItem> m_productTypes;

		/// <summary>
		/// Stays null unless operators are enabled in the project and the Operators table has rows.
		/// </summary>
		private CommonItemComboBoxItem[] m_operators;

		private Printer m_printer;

		/// <summary>
		/// Created once in Initialize and kept if Initialize runs again, so counters loaded from
		/// workstatus.xml are not replaced.
		/// </summary>
		private WorkStatus m_workStatus;

		/// <summary>
		/// Stays null unless Settings.IsUseScanner is set.
		/// </summary>
		private BSCOMScanner.BSCOMScanner m_scanner;

		/// <summary>
		/// Set when no license is found and the user chooses to continue; passed to the Printer
		/// constructor.
		/// </summary>
		private bool m_isDemoMode;

		private bool m_isPrintingDueWeightProcessor;

		/// <summary>
		/// Set while the Windows session is locked and cleared on unlock.
		/// </summary>
		private bool m_isPause;

		private LayoutControl layoutControl1;

		private LayoutControlGroup Root;

		private LabelControl lcProject;

		private LayoutControlItem layoutControlItem1;

		private SvgImageBox svgImageBox1;

		private LabelControl lcDateTime;

		private LayoutControlItem layoutControlItem3;

		private System.Windows.Forms.Timer timer;

		private GroupControl groupControl5;

		private GroupControl groupControl2;

		private GroupControl groupControl1;

		private LayoutControlItem layoutControlItem4;

		private LayoutControlItem layoutControlItem5;

		private LayoutControlItem layoutControlItem8;

		private GroupControl groupControl4;

		private LayoutControlItem layoutControlItem7;

		private LayoutControl layoutControl2;

		private SimpleButton sbttnOperatorRight;

		private SimpleButton sbttnOperatorLeft;

		private SimpleButton sbttnProductLeft;

		private SimpleButton sbttnProductRight;

		private ComboBoxEdit cbOperators;

		private ComboBoxEdit cbProducts;

		private LayoutControlGroup layoutControlGroup1;

		private LayoutControlItem layoutControlItem9;

		private LayoutControlItem layoutControlItem10;

		private LayoutControlItem layoutControlItem11;

		private LayoutControlItem layoutControlItem12;

		private LayoutControlItem layoutControlItem13;

		private LayoutControlItem layoutControlItem14;

		private ImageSlider imageSlider1;

		private LayoutControl layoutControl3;

		private LayoutControlGroup layoutControlGroup2;

		private SimpleButton sbttnPause;

		private SimpleButton sbttnWorkStatus;

		private SimpleButton sbttnVariablesAndCounters;

		private SimpleButton sbttnRepeate;

		private SimpleButton sbttnCancel;

		private SimpleButton sbttnPallet;

		private SimpleButton sbttnBox;

		private SimpleButton sbttnPortion;

		private LayoutControlItem layoutControlItem15;

		private LayoutControlItem layoutControlItem16;

		private LayoutControlItem layoutControlItem17;

		private LayoutControlItem layoutControlItem18;

		private LayoutControlItem layoutControlItem19;

		private LayoutControlItem layoutControlItem20;

		private LayoutControlItem layoutControlItem24;

		private LayoutControlItem layoutControlItem30;

		private LayoutControlItem layoutControlItem2;

		private LayoutControl layoutControl8;

		private LabelControl lblBoxInfo_WeightNet;

		private LayoutControlGroup layoutControlGroup7;

		private LayoutControl layoutControl5;

		private LayoutControlGroup layoutControlGroup4;

		private LayoutControlItem layoutControlItem25;

		private LayoutControlGroup layoutControlGroup3;

		private LayoutControl layoutControl4;

		private LayoutControl layoutControl7;

		private LayoutControlGroup layoutControlGroup6;

		private LayoutControlItem layoutControlItem27;

		private LayoutControl layoutControl6;

		private LayoutControlGroup layoutControlGroup5;

		private LayoutControlItem layoutControlItem26;

		private PanelControl panelControl1;

		private LayoutControlItem layoutControlItem6;

		private LayoutControlGroup layoutControlGroup9;

		private LayoutControl layoutControl9;

		private LayoutControlGroup layoutControlGroup8;

		private LabelControl lcTare;

		private LabelControl lcWeightGross;

		private LayoutControlItem layoutControlItem22;

		private LayoutControlItem layoutControlItem_Tara;

		private LayoutControlGroup layoutControlGroup10;

		private LayoutControlGroup layoutControlGroup11;

		private LabelControl lcWeightNet;

		private LayoutControlItem layoutControlItem21;

		private LabelControl lblBoxInfo_Remains;

		private LabelControl lblBoxInfo_Required;

		private LabelControl lblBoxInfo_Done;

		private LabelControl lblBoxInfo_WeightGross;

		private LabelControl lblPalletInfo_Remains;

		private LabelControl lblPalletInfo_Required;

		private LabelControl lblPalletInfo_Done;

		private LabelControl lblPalletInfo_WeightGross;

		private LabelControl lblPalletInfo_WeightNet;

		private LabelControl lblPalletInfo_BoxCount;

		private LabelControl lblTotalInfo_WeightGross;

		private LabelControl lblTotalInfo_WeightNet;

		private LayoutControlGroup layoutControlGroup_Box;

		private LayoutControlItem layoutControlItem28;

		private LayoutControlItem layoutControlItem38;

		private EmptySpaceItem emptySpaceItem1;

		private LayoutControlItem layoutControlItem34;

		private LayoutControlItem layoutControlItem40;

		private LayoutControlItem layoutControlItem31;

		private LayoutControlGroup layoutControlGroup13;

		private LayoutControlItem layoutControlItem32;

		private EmptySpaceItem emptySpaceItem2;

		private LayoutControlItem layoutControlItem33;

		private LayoutControlItem layoutControlItem41;

		private LayoutControlItem layoutControlItem42;

		private LayoutControlItem layoutControlItem43;

		private LayoutControlItem layoutControlItem44;

		private LayoutControlGroup layoutControlGroup14;

		private LayoutControlItem layoutControlItem39;

		private EmptySpaceItem emptySpaceItem3;

		private LayoutControlItem layoutControlItem45;

		private EmptySpaceItem emptySpaceItem4;

		private LabelControl lblPortionCount;

		private LayoutControlItem layoutControlItem23;

		private CheckEdit checkEdit1;

		private LayoutControlItem layoutControlItem35;

		private EmptySpaceItem emptySpaceItem5;

		private EmptySpaceItem emptySpaceItem6;

		private EmptySpaceItem emptySpaceItem7;

		private LayoutControl layoutControl10;

		private SimpleButton simpleButton6;

		private ComboBoxEdit cbTemplates;

		private SimpleButton simpleButton5;

		private SimpleButton simpleButton4;

		private ComboBoxEdit cbProductType;

		private SimpleButton simpleButton3;

		private LayoutControlGroup layoutControlGroup12;

		private LayoutControlItem layoutControlItem47;

		private LayoutControlItem layoutControlItem48;

		private LayoutControlItem layoutControlItem49;

		private LayoutControlItem layoutControlItem50;

		private LayoutControlItem layoutControlItem51;

		private LayoutControlItem layoutControlItem52;

		private LayoutControlItem layoutControlItem46;

		/// <summary>
		/// Its WeightChanged event is subscribed only when the program runs with a scale; its
		/// ScaleId and ScalePort come from Settings.
		/// </summary>
		private readonly ScaleWeightReceiver ScaleWeightReceiver = new ScaleWeightReceiver();

		/// <summary>
		/// Holds the latest reading from the scale, and becomes null again whenever the receiver
		/// reports no weight.
		/// </summary>
		public WeightInfo LastKnownWeightInfo { get; private set; }

		public SingleModeControlEx()
		{
			InitializeComponent();
		}

		public void Initialize()
		{
			try
			{
				// The timer starts and the action buttons are disabled before any check, so an
				// early return leaves the clock running but packing actions unavailable.
				timer.Start();
				((Control)sbttnPortion).Enabled = false;
				((Control)sbttnRepeate).Enabled = false;
				((Control)sbttnCancel).Enabled = false;
				((Control)sbttnBox).Enabled = false;
				((Control)sbttnPallet).Enabled = false;
				((Control)sbttnVariablesAndCounters).Enabled = false;
				((Control)cbOperators).Enabled = false;
				// Clearing the three lists first keeps a repeated Initialize from adding duplicate
				// entries.
				cbProducts.Properties.Items.Clear();
				cbOperators.Properties.Items.Clear();
				cbProductType.Properties.Items.Clear();
				m_workStatusFileName = Path.Combine(Utils.SPDDir, "workstatus.xml");
				// An empty setting or a missing project file only shows a warning, and every
				// button stays disabled.
				if (string.IsNullOrWhiteSpace(Settings.Instance.CurrentProject) || !File.Exists(Settings.Instance.CurrentProject))
				{
					XtraMessageBox.Show("Откройте проект в настройках программы", "Маркировка", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else
				{
					// Program.Project is loaded from disk only once and reused on later calls.
					if (Program.Project == null)
					{
						Program.Project = Utils.LoadProject(Settings.Instance.CurrentProject);
					}
					// Without a license the user chooses: No returns with controls still disabled,
					// Yes switches the status icon to a warning and turns on demo mode.
					if (!Data.Extractor.CheckLicense())
					{
						if (XtraMessageBox.Show(this, "Лицензия не найдена! Продолжить в демо-режиме?", "Маркировка", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
						{
							return;
						}
						svgImageBox1.SvgImage = Properties.Resources.security_warningcircled1;
						m_isDemoMode = true;
					}
					else
					{
						svgImageBox1.SvgImage = Properties.Resources.actions_checkcircled;
						// Reading .Result blocks the UI thread until the subscription check
						// finishes; a failed check shows its message and stops initialization.
						SimplePackingDesktop.Data.Extractor.CheckSubscriptionrResult checkSubscriptionrResult = SimplePackingDesktop.Data.Extractor.CheckSubscriptionAsync().Result;
						if (!checkSubscriptionrResult.Result)
						{
							XtraMessageBox.Show(this, checkSubscriptionrResult.Message, "Маркировка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							return;
						}
					}
					m_project = Program.Project;
					lcProject.Text = "Проект: " + m_project.Name;
					m_journal = new Journal(m_project);
					m_journalWriter = new JournalWriter(Settings.Instance.MagazinFileName, m_journal);
					// Counters are persisted only when Settings.IsSingleModeSaveCounters is on;
					// otherwise the saver is null and the null-conditional call skips loading.
					m_stateSaver = ((!Settings.Instance.IsSingleModeSaveCounters) ? null : new StateSaver(m_project, StateSaverMode.OnProductChanged));
					m_stateSaver?.LoadState();
					// One resolver instance serves field, variable, weight and CRPT lookups for
					// formula evaluation through Functions.
					m_resolver = new Resolver(m_project);
					Functions.SetFieldResolver(m_resolver);
					Functions.SetVariableResolver(m_resolver);
					Functions.SetWeightResolver(m_resolver);
					Functions.SetCRPTResolver(m_resolver);
					m_printByStable = Settings.Instance.PrintByStable;
					m_printOnScanner = Settings.Instance.PrintOnScanner;
					checkEdit1.Checked = Settings.Instance.IsPrintPortionLabel;
					m_registrator = new Registrator(m_project);
					// The first product row becomes the selected product; an empty Products table
					// leaves SelectedProduct unchanged.
					DataRow dataRow = m_project.DataSet.Tables["Products"].AsEnumerable().FirstOrDefault();
					if (dataRow != null)
					{
						m_project.SelectedProduct = dataRow;
					}
					((Control)sbttnPortion).Enabled = true;
					((Control)sbttnRepeate).Enabled = true;
					((Control)sbttnCancel).Enabled = true;
					((Control)sbttnVariablesAndCounters).Enabled = true;
					// Box and pallet buttons are enabled only when the project turns those packing
					// levels on.
					if (m_project.ProjectSettings.BoxEnabled)
					{
						((Control)sbttnBox).Enabled = true;
					}
					if (m_project.ProjectSettings.ContainerEnabled)
					{
						((Control)sbttnPallet).Enabled = true;
					}
					m_productTypes = new List<CommonItemComboBoxItem>();
					// Id and Name are cast directly, so a DBNull or wrongly typed cell throws, and
					// the outer catch logs the exception and shows it.
					CommonItemComboBoxItem[] array = (from x in m_project.DataSet.Tables["ProductTypes"].Rows.OfType<DataRow>()
						select new CommonItemComboBoxItem
						{
							Id = (int)x["Id"],
							Name = (string)x["Name"],
							DataRow = x
						}).OrderBy((CommonItemComboBoxItem x) => x.Name).ToArray();
					List<DataRow> productsDataRows = m_project.DataSet.Tables["Products"].Rows.OfType<DataRow>().ToList();
					// Filters out types with no products. For example, if types A (Id 1) and B (Id
					// 2) exist but every product has IdProductType 2, only B is listed.
					array.ToList().ForEach(delegate(CommonItemComboBoxItem x)
					{
						List<DataRow> list = (from y in productsDataRows
							where (int)y["IdProductType"] == x.Id
							select y).ToList();
						if (list != null && list.Count != 0)
						{
							m_productTypes.Add(x);
						}
					});
					cbProductType.Properties.Items.AddRange(m_productTypes);
					if (m_productTypes.Count > 0)
					{
						// The first type is preselected only when at least one type survived the
						// filter.
						cbProductType.SelectedIndex = 0;
					}
					// Both conditions must hold; otherwise m_operators stays null and the operator
					// combo stays disabled and empty.
					if (m_project.ProjectSettings.OperatorEnabled && m_project.DataSet.Tables["Operators"].Rows.Count > 0)
					{
						m_operators = (from x in m_project.DataSet.Tables["Operators"].Rows.OfType<DataRow>()
							select new CommonItemComboBoxItem
							{
								Id = (int)x["Id"],
								Name = (string)x["Name"],
								DataRow = x
							}).ToArray();
						((Control)cbOperators).Enabled = true;
						ComboBoxItemCollection items = cbOperators.Properties.Items;
						// Assigning to object[] uses array covariance so the array fits AddRange's
						// object[] parameter.
						object[] operators = m_operators;
						items.AddRange(operators);
						cbOperators.SelectedItem = m_operators.First();
					}
					m_printer = new Printer(m_project, m_isDemoMode);
					// Registry.GetValue returns "COM0" when the value name is missing, but null
					// when the key itself does not exist.
					string text = (string)Registry.GetValue("HKEY_CURRENT_USER\\BRALEZA\\SPD", "CurrentBSScannerSerialPort", "COM0");
					if (Settings.Instance.IsUseScanner)
					{
						// The scanner is created and its barcode event hooked only when scanner
						// use is enabled.
						m_scanner = new BSCOMScanner.BSCOMScanner(text);
						m_scanner.OnReadBarcode += M_scanner_OnReadBarcode;
						Logger.Trace($"BSCOMScanner start. COM {text}");
					}
					// The weight processor is set up before the scale receiver is wired, so the
					// first readings already find it.
					WeightProcessorInit();
					((Control)panelControl1).Enabled = !Settings.Instance.IsWithoutScale;
					((Control)lcWeightNet).Enabled = !Settings.Instance.IsWithoutScale;
					((Control)lcWeightNet).Text = "---";
					((Control)lcWeightGross).Enabled = !Settings.Instance.IsWithoutScale;
					((Control)lcWeightGross).Text = "---";
					((Control)lcTare).Enabled = !Settings.Instance.IsWithoutScale;
					((Control)lcTare).Text = "---";
					// Without a scale the receiver is never subscribed, and the weight labels stay
					// disabled and show "---".
					if (!Settings.Instance.IsWithoutScale)
					{
						ScaleWeightReceiver.WeightChanged += ScaleWeightReceiver_WeightChanged;
						ScaleWeightReceiver.ScaleId = Settings.Instance.ScaleId;
						ScaleWeightReceiver.ScalePort = Settings.Instance.ScalePort;
					}
					UpdateContainterVariables();
					UpdateBoxVariables();
					UpdatePortionVariables();
					AddPLUKeyboard();
					ChangeImageSliderLocation();
					// The null check keeps one WorkStatus across repeated calls to Initialize.
					if (m_workStatus == null)
					{
						m_workStatus = new WorkStatus(m_project);
					}
					if (Settings.Instance.IsSingleModeSaveCounters)
					{
						// Saved counters are restored from workstatus.xml in the program's SPD
						// directory only when counter saving is on.
						m_workStatus.Load(m_workStatusFileName);
					}
					// The box and pallet variables read the work status, which exists only from here.
					UpdateBoxVariables();
					UpdateContainterVariables();
					UpdateTaraLabel();
					UpdateLabels();
					// SystemEvents.SessionSwitch is a static event, so the subscription holds a
					// reference to this control for as long as it stays attached.
					SystemEvents.SessionSwitch += SystemEvents_SessionSwitch;
				}
			}
			catch (Exception ex)
			{
				// Any failure during setup is logged and shown, and whatever buttons were enabled
				// before the failure stay enabled.
				Logger.Error(ex);
				XtraMessageBox.Show(ex.Message, "Маркировка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
		{
			if (e.Reason == SessionSwitchReason.SessionLock)
			{
				m_isPause = true;
			}
			else if (e.Reason == SessionSwitchReason.SessionUnlock)
			{
				m_isPause = false;
			}
		}

		/// <summary>
		/// Places the slider 5 px from the left, directly below the PLU keyboard when one exists.
		/// It sets the width to the group's width minus 10 (5 px margin each side) and the height
		/// to width divided by 1.6. Example: a group 340 px wide gives width 330 and height 330/1.6
		/// = 206.25, rounded to 206.
		/// </summary>
		private void ChangeImageSliderLocation()
		{
			if (m_pluKeyboardControl != null)
			{
				((Control)imageSlider1).Location = new Point(5, ((Control)m_pluKeyboardControl).Location.Y + ((Control)m_pluKeyboardControl).Height);
			}
			((Control)imageSlider1).Width = ((Control)groupControl5).Width - 10;
			((Control)imageSlider1).Height = (int)Math.Round((double)((Control)imageSlider1).Width / 1.6);
		}

		/// <summary>
		/// Fetches the selected tare on the calling thread and writes it to m_project.SelectedTara.
		/// It then marshals each label update to the UI thread with Invoke. Net weight is gross
		/// minus the tare row's Weight, or minus 0 when no tare is selected: a gross of 12.500 with
		/// a 0.300 tare shows 12.200. Green means stable, red means unstable, and blue with "---"
		/// means no reading.
		/// </summary>
		private void ScaleWeightReceiver_WeightChanged(object sender, BSScaleLib.WeightChangedEventArgs e)
		{
			Logger.Trace("Weight changed to " + (e.WeightInfo?.ToString() ?? "null"));
			LastKnownWeightInfo = e.WeightInfo;
			m_project.SelectedTara = GetSelectedTara();
			decimal tara = ((m_project.SelectedTara == null) ? 0m : ((decimal)m_project.SelectedTara["Weight"]));
			((Control)lcWeightNet).Invoke((Action)delegate
			{
				// A null reading comes from the receiver when no weight is available and clears
				// the display instead of throwing.
				if (e.WeightInfo != null)
				{
					((Control)lcWeightNet).ForeColor = ((e.WeightInfo.StableState == StableState.Stable) ? Color.Green : Color.Red);
					((Control)lcWeightNet).Text = ((object)(e.WeightInfo.Weight - tara)).ToString();
				}
				else
				{
					((Control)lcWeightNet).Text = "---";
					((Control)lcWeightNet).ForeColor = Color.Blue;
				}
			});
			((Control)lcWeightGross).Invoke((Action)delegate
			{
				// This delegate runs after the net-label delegate, because Invoke waits until each
				// delegate has finished on the UI thread.
				if (e.WeightInfo == null)
				{
					((Control)lcWeightGross).Text = "---";
					((Control)lcWeightGross).ForeColor = Color.Blue;
				}
				else
				{
					((Control)lcWeightGross).Text = e.WeightInfo.Weight.ToString();
					((Control)lcWeightGross).ForeColor = ((e.WeightInfo.StableState == StableState.Stable) ? Color.Green : Color.Red);
					// The processor gets only non-null readings, and it gets them on the UI thread
					// inside the Invoke delegate.
					if (m_weightProcessor != null)
					{
						m_weightProcessor.AddWeigth(e.WeightInfo);
					}
				}
			});
		}
	}
}
