/*
 * Runs a tray-resident monitor that pings a server address every two seconds, and optionally a
 * second address, and shows connection status, latency, packet loss, a running reply history and a
 * summary for each target. Load checks the command line, builds the ping managers and the log
 * manager, reads the saved options, and starts a once-a-second housekeeping loop and the ping
 * loops. Each ping loop sends one ping through GetConnectionInformation, passes the DTO to the
 * display setters, the history and summary writers and the log, and the server loop also hands the
 * result to an optional IncidentMonitor. The loops are async methods started from Load or from
 * button handlers, and they resume on the form's context after each await. Each loop is stopped
 * through its own CancellationTokenSource. Closing the window only hides it, and options are saved
 * as an XML config file in the user's roaming application data folder.
 */
using Microsoft.Win32;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TorteRa
{
    /// <summary>
    /// The form owns all monitoring state: two ping managers, the log manager, the optional
    /// incident monitor and one cancellation source per loop. Every loop and setter writes to
    /// controls directly, so they depend on running on the UI thread.
    /// </summary>
    public class TorteRa : System.Windows.Forms.Form
    {
        /// <summary>
        /// Server target pinged by the main loop. Load replaces it with the first command-line
        /// argument before LogManager and the incident monitor receive it, so both see the replaced
        /// value.
        /// </summary>
        private string awsAddress = "www.google.com";
        /// <summary>
        /// Second target, pinged by the optional loop and by the reachability probe built in
        /// CreateIncidentMonitor. Nothing in this class reassigns it.
        /// </summary>
        private string localAddress = "www.google.com.br";
        /// <summary>
        /// The three option flags hold these defaults until GetApplicationOptions reads the saved
        /// configuration. A failure while loading sets them back to the same values.
        /// </summary>
        private bool useLocalHost = false;
        private bool autoStart = true;
        private bool updateHistory = true;
        /// <summary>
        /// Serves both as the ping timeout and as the delay between loop passes, in milliseconds. A
        /// ping that times out can therefore take about 4000 ms per pass: 2000 waiting for the
        /// reply plus 2000 of delay.
        /// </summary>
        private const int frequency = 2000;
        /// <summary>
        /// Read by OnFormClosing. Only code that sets this to true before exiting really ends the
        /// application.
        /// </summary>
        private bool allowClose = false;
        /// <summary>
        /// Base time for the elapsed-time label. It is set once in Load.
        /// </summary>
        private DateTime startingTime;
        /// <summary>
        /// Refreshed each second while the watched process is found. CheckActiveGraphOn exits when
        /// this is more than two minutes old.
        /// </summary>
        private DateTime lastActiveSession;
        /// <summary>
        /// Starts at the default DateTime, so the hourly limit in ShowLatencyWarningBalloon never
        /// holds back the first slow-connection warning.
        /// </summary>
        private DateTime lastWarningBalloon;
        /// <summary>
        /// Refreshed by every latency reading that is not above 400 ms, so its age shows how long
        /// latency has stayed high.
        /// </summary>
        private DateTime lastGoodConnection;
        /// <summary>
        /// Default single element that the constructor keeps when no arguments arrive. Load
        /// compares the first element with it to detect a launch without arguments.
        /// </summary>
        private string[] commandLine = new string[] { "VAZIO" };
        /// <summary>
        /// Replaced in Load by the parsed command line. The incident monitor reads it through a
        /// lambda, so it always sees the current field value.
        /// </summary>
        private IncidentContext incidentContext = new IncidentContext();
        private LogManager logManager;
        private IncidentMonitor incidentMonitor;
        private PingInformationManager pingInformationManagerAWS;
        private PingInformationManager pingInformationManagerLocalHost;
        /// <summary>
        /// Each start creates a new source and stores its token here. Cancelling the old source is
        /// what ends the previous loop.
        /// </summary>
        private System.Threading.CancellationTokenSource cancellationTokenSourceAWS;
        private System.Threading.CancellationToken cancellationTokenAWS;
        private System.Threading.CancellationTokenSource cancellationTokenSourceLocalHost;
        private System.Threading.CancellationToken cancellationTokenLocalHost;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.NotifyIcon systemTrayIcon;
        private System.Windows.Forms.ContextMenuStrip systemTrayRightMenu;
        private System.Windows.Forms.ToolStripMenuItem systemTrayRightMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem systemTrayRightMenuItemOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Button statusStartButton;
        private System.Windows.Forms.Button statusStopButton;
        private System.Windows.Forms.Panel statusElapsedTimePanel;
        private System.Windows.Forms.Label statusPacketLossLabel;
        private System.Windows.Forms.Label statusConnectionStatusLabel;
        private System.Windows.Forms.Panel statusPacketLossPanel;
        private System.Windows.Forms.Panel statusAverageLatencyPanel;
        private System.Windows.Forms.Label statusAverageLatencyLabel;
        private System.Windows.Forms.Panel statusCurrentLatencyPanel;
        private System.Windows.Forms.Label statusCurrentLatencyLabel;
        private System.Windows.Forms.Panel statusConnectionStatusPanel;
        private System.Windows.Forms.Label statusElapsedTimeLabel;
        private System.Windows.Forms.PictureBox statusPacketLossPictureBox;
        private System.Windows.Forms.PictureBox statusAverageLatencyPictureBox;
        private System.Windows.Forms.PictureBox statusCurrentLatencyPictureBox;
        private System.Windows.Forms.PictureBox statusConnectionStatusPictureBox;
        private System.Windows.Forms.Label statusPacketLossText;
        private System.Windows.Forms.Label statusAverageLatencyText;
        private System.Windows.Forms.Label statusCurrentLatencyText;
        private System.Windows.Forms.Label statusConnectionStatusText;
        private System.Windows.Forms.Label statusElapsedTimeText;
        private System.Windows.Forms.Button statusOpenLogsButton;
        private System.Windows.Forms.Panel optionsPanel;
        private System.Windows.Forms.CheckBox optionsAutoStartCheckBox;
        private System.Windows.Forms.CheckBox optionsUseLocalHostCheckBox;
        private System.Windows.Forms.CheckBox optionsUpdateHistoryCheckBox;
        private System.Windows.Forms.Panel summaryPacketsPanelNational;
        private System.Windows.Forms.Label summaryPacketsLostLabelNational;
        private System.Windows.Forms.Label summaryPacketsReceivedLabelNational;
        private System.Windows.Forms.Label summaryPacketsLabelNational;
        private System.Windows.Forms.Panel summaryLatencyPanelNational;
        private System.Windows.Forms.Label summaryLatencyAverageLabelNational;
        private System.Windows.Forms.Label summaryLatencyMaximumLabelNational;
        private System.Windows.Forms.Label summaryLatencyMinimumLabelNational;
        private System.Windows.Forms.Label summaryLatencyLabelNational;
        private System.Windows.Forms.TextBox historyTextBoxNational;
        private System.Windows.Forms.Label summaryPacketsLostTextNational;
        private System.Windows.Forms.Label summaryPacketsReceivedTextNational;
        private System.Windows.Forms.Label summaryLatencyAverageTextNational;
        private System.Windows.Forms.Label summaryLatencyMaximumTextNational;
        private System.Windows.Forms.Label summaryLatencyMinimumTextNational;
        private System.Windows.Forms.Panel summaryPacketsSentPanelNational;
        private System.Windows.Forms.Label summaryPacketsSentTextNational;
        private System.Windows.Forms.Label summaryPacketsSentLabelNational;
        private System.Windows.Forms.Panel summaryPacketsReceivedPanelNational;
        private System.Windows.Forms.Panel summaryPacketsLostPanelNational;
        private System.Windows.Forms.Panel summaryLatencyMinimumPanelNational;
        private System.Windows.Forms.Panel summaryLatencyMaximumPanelNational;
        private System.Windows.Forms.Panel summaryLatencyAveragePanelNational;
        private System.Windows.Forms.Panel summaryPanelNational;
        private System.Windows.Forms.GroupBox summaryGroupBoxNational;
        private System.Windows.Forms.GroupBox historyGroupBoxNational;
        private System.Windows.Forms.Panel summaryPacketsPanelDominioWeb;
        private System.Windows.Forms.Label summaryPacketsLostLabelDominioWeb;
        private System.Windows.Forms.Label summaryPacketsReceivedLabelDominioWeb;
        private System.Windows.Forms.Label summaryPacketsLabelDominioWeb;
        private System.Windows.Forms.Panel summaryLatencyPanelDominioWeb;
        private System.Windows.Forms.Label summaryLatencyAverageLabelDominioWeb;
        private System.Windows.Forms.Label summaryLatencyMaximumLabelDominioWeb;
        private System.Windows.Forms.Label summaryLatencyMinimumLabelDominioWeb;
        private System.Windows.Forms.Label summaryLatencyLabelDominioWeb;
        private System.Windows.Forms.TextBox historyTextBoxDominioWeb;
        private System.Windows.Forms.Label summaryPacketsLostTextDominioWeb;
        private System.Windows.Forms.Label summaryPacketsReceivedTextDominioWeb;
        private System.Windows.Forms.Label summaryLatencyAverageTextDominioWeb;
        private System.Windows.Forms.Label summaryLatencyMaximumTextDominioWeb;
        private System.Windows.Forms.Label summaryLatencyMinimumTextDominioWeb;
        private System.Windows.Forms.Panel summaryPacketsSentPanelDominioWeb;
        private System.Windows.Forms.Label summaryPacketsSentTextDominioWeb;
        private System.Windows.Forms.Label summaryPacketsSentLabelDominioWeb;
        private System.Windows.Forms.Panel summaryPacketsReceivedPanelDominioWeb;
        private System.Windows.Forms.Panel summaryPacketsLostPanelDominioWeb;
        private System.Windows.Forms.Panel summaryLatencyMinimumPanelDominioWeb;
        private System.Windows.Forms.Panel summaryLatencyMaximumPanelDominioWeb;
        private System.Windows.Forms.Panel summaryLatencyAveragePanelDominioWeb;
        private System.Windows.Forms.Panel summaryPanelDominioWeb;
        private System.Windows.Forms.GroupBox summaryGroupBoxDominioWeb;
        private System.Windows.Forms.GroupBox historyGroupBoxDominioWeb;
        private System.Windows.Forms.Panel statusPanel;
        private System.Windows.Forms.Panel statusButtonsPanel;
        private System.Windows.Forms.GroupBox optionsGroupBox;
        private System.Windows.Forms.GroupBox informationGroupBox;
        private System.Windows.Forms.GroupBox informationLatencyGroupBox;
        private System.Windows.Forms.Panel informationLatencyStoppedPanel;
        private System.Windows.Forms.Label informationLatencyStoppedLabel;
        private System.Windows.Forms.PictureBox informationLatencyStoppedPictureBox;
        private System.Windows.Forms.Panel informationLatencyLowPanel;
        private System.Windows.Forms.Label informationLatencyLowLabel;
        private System.Windows.Forms.PictureBox informationLatencyLowPictureBox;
        private System.Windows.Forms.Panel informationLatencyMediumPanel;
        private System.Windows.Forms.Label informationLatencyMediumLabel;
        private System.Windows.Forms.PictureBox informationLatencyMediumPictureBox;
        private System.Windows.Forms.Panel informationLatencyHighPanel;
        private System.Windows.Forms.Label informationLatencyHighLabel;
        private System.Windows.Forms.PictureBox informationLatencyHighPictureBox;
        private System.Windows.Forms.GroupBox informationPacketsGroupBox;
        private System.Windows.Forms.Panel informationPacketsStoppedPanel;
        private System.Windows.Forms.Label informationPacketsStoppedLabel;
        private System.Windows.Forms.PictureBox informationPacketsStoppedPictureBox;
        private System.Windows.Forms.Panel informationPacketsLowPanel;
        private System.Windows.Forms.Label informationPacketsLowLabel;
        private System.Windows.Forms.PictureBox informationPacketsLowPictureBox;
        private System.Windows.Forms.Panel informationPacketsMediumPanel;
        private System.Windows.Forms.Label informationPacketsMediumLabel;
        private System.Windows.Forms.PictureBox informationPacketsMediumPictureBox;
        private System.Windows.Forms.Panel informationPacketsHighPanel;
        private System.Windows.Forms.Label informationPacketsHighLabel;
        private System.Windows.Forms.PictureBox informationPacketsHighPictureBox;
        private System.Windows.Forms.GroupBox informationStatusGroupBox;
        private System.Windows.Forms.Panel informationStatusConnectedPanel;
        private System.Windows.Forms.Label informationStatusConnectedLabel;
        private System.Windows.Forms.PictureBox informationStatusConnectedPictureBox;
        private System.Windows.Forms.Panel informationStatusDisconnectedPanel;
        private System.Windows.Forms.Label informationStatusDisconnectedLabel;
        private System.Windows.Forms.PictureBox informationStatusDisconnectedPictureBox;
        private System.Windows.Forms.Panel informationStatusStoppedPanel;
        private System.Windows.Forms.Label informationStatusStoppedLabel;
        private System.Windows.Forms.PictureBox informationStatusStoppedPictureBox;
        private System.Windows.Forms.GroupBox statusGroupBox;
        private System.Windows.Forms.Button clearHistoryButton;
        private System.Windows.Forms.Label logLocationLabel;
        private System.Windows.Forms.TextBox localLogTextBox;
        private System.Windows.Forms.Button selectLogFolderButton;
        private System.Windows.Forms.Button saveConfigButton;
        private System.Windows.Forms.Button closeAppButton;
        /// <summary>
        /// Selects which target, ping manager, history box, summary labels and log a call works on.
        /// AWS is the server loop and LocalHost the second address.
        /// </summary>
        public enum LogType
        {
            AWS = 1,
            LocalHost = 2,
            Events = 3
        }
        /// <summary>
        /// Four-level scale that GetStatusImage and GetStatusIcon translate into resource images.
        /// Grey means stopped or no reading.
        /// </summary>
        private enum Status
        {
            Green = 1,
            Yellow = 2,
            Red = 3,
            Grey = 4
        }
        /// <summary>
        /// Chooses which image family GetStatusImage draws from: connection status, latency or
        /// packet loss.
        /// </summary>
        private enum ConnectionPropertie
        {
            Status = 1,
            Latency = 2,
            PacketLoss = 3
        }
        /// <summary>
        /// Keeps the arguments only when there is at least one. Otherwise commandLine keeps its
        /// default, which Load treats as a launch without arguments.
        /// </summary>
        public TorteRa(string[] args)
        {
            InitializeComponent();
            if (args != null && args.Length > 0) commandLine = args;
        }
        /// <summary>
        /// Order matters here. awsAddress and incidentContext are set before the managers are
        /// built. logManager must exist before CreateIncidentMonitor passes it to the reporters,
        /// and before GetApplicationOptions starts the local loop and reads the log path.
        /// </summary>
        private void TorteRa_Load(object sender, EventArgs e)
        {
            // Without arguments it shows a warning and exits. allowClose is set first so that
            // OnFormClosing lets Application.Exit close the form instead of hiding it.
            if (commandLine[0] == "VAZIO")
            {
                String mensagem = "O monitor de internet é exclusivo para uso do Domínio Web. Para utilizá-lo abra o Domínio Web.";
                String titulo = "Monitor de Internet";
                MessageBox.Show(mensagem, titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.allowClose = true;
                Application.Exit();
                return;
            }
            // The first argument becomes the ping target, and ParseContext receives the whole
            // array, including that first element.
            awsAddress = commandLine[0];
            incidentContext = MonitorArguments.ParseContext(commandLine);

            // The designer starts the form minimized, and hiding it leaves only the tray icon
            // visible.
            Hide();
            systemTrayIcon.Visible = true;
            // All three timestamps start now. This gives the watched process a two-minute grace
            // period from launch.
            startingTime = DateTime.Now;
            lastActiveSession = DateTime.Now;
            lastGoodConnection = DateTime.Now;
            pingInformationManagerAWS = new PingInformationManager();
            pingInformationManagerLocalHost = new PingInformationManager();
            logManager = new LogManager(awsAddress, localAddress);
            incidentMonitor = CreateIncidentMonitor();
            GetApplicationOptions();
            // Fills the legend images once. They never change afterwards.
            SetInformationFlags();
            // Started regardless of autoStart, so the elapsed time and the process watch run even
            // when monitoring is off.
            StartPeriodicTask();
            // GetApplicationOptions has already started the local loop if that option is on. Only
            // the server loop depends on autoStart.
            if (autoStart) StartAWSMonitoringTask();
        }
        /// <summary>
        /// Minimizing hides the window, so afterwards it can be reopened only from the tray icon.
        /// </summary>
        private void TorteRa_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.Hide();
            }
        }
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Any close without the flag, including the close button and the window's X, is
            // cancelled and the form only hides to the tray, except a Windows logoff or shutdown.
            // Only those and the paths that set allowClose first really exit.
            if (!this.allowClose && e.CloseReason != CloseReason.WindowsShutDown)
            {
                ShowSystemTrayBalloon("Monitor de internet", "O monitor de internet do Domínio Web está em execução", ToolTipIcon.Info);
                this.Hide();
                e.Cancel = true;
            }
            // The base handler runs even when the close was cancelled, so it sees Cancel already
            // set.
            base.OnFormClosing(e);
        }
        /// <summary>
        /// Show comes first because Hide left the form invisible. Setting Normal then undoes a
        /// minimized state.
        /// </summary>
        private void SystemTrayIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Show();
            this.WindowState = FormWindowState.Normal;
        }
        private void SystemTrayRightMenuItemOpen_Click(object sender, EventArgs e)
        {
            Show();
            this.WindowState = FormWindowState.Normal;
        }
        /// <summary>
        /// Application.Exit raises FormClosing with a reason that OnFormClosing would cancel, so
        /// the flag has to be set first.
        /// </summary>
        private void SystemTrayRightMenuItemClose_Click(object sender, EventArgs e)
        {
            this.allowClose = true;
            Application.Exit();
        }
        /// <summary>
        /// StartAWSMonitoringTask cancels a running server loop before starting a new one. The same
        /// holds for the local loop, so pressing Start twice never leaves two loops running for one
        /// target.
        /// </summary>
        private void StartButton_Click(object sender, EventArgs e)
        {
            StartAWSMonitoringTask();
            if (useLocalHost) StartLocalHostMonitoringTask();
        }
        /// <summary>
        /// The loops resume on the UI thread, so this handler runs only while a loop is awaiting.
        /// The cancelled delay then ends the loop before it can draw another reading. Each setter
        /// receives -1, which it shows as a grey image with a zero value.
        /// </summary>
        private void StopButton_Click(object sender, EventArgs e)
        {
            cancellationTokenSourceAWS?.Cancel();
            if (useLocalHost) cancellationTokenSourceLocalHost.Cancel();
            SetConnectionStatus(PingInformationDTO.ConnectionStatus.Stopped);
            SetCurrentLatency(-1);
            SetAverageLatency(-1);
            SetPacketLoss(-1);
        }
        /// <summary>
        /// Clears both text boxes and both managers' histories, and writes zero texts in the same
        /// "count (percent%)" shape that SetPingHistory uses. The status panel keeps its last
        /// values.
        /// </summary>
        private void ClearHistoryButton_Click(object sender, EventArgs e)
        {
            historyTextBoxNational.Clear();
            historyTextBoxDominioWeb.Clear();
            pingInformationManagerAWS.ClearPingHistory();
            pingInformationManagerLocalHost.ClearPingHistory();
            summaryPacketsSentTextNational.Text = "0";
            summaryPacketsReceivedTextNational.Text = "0";
            summaryPacketsLostTextNational.Text = "0 (0%)";
            summaryLatencyMinimumTextNational.Text = "0";
            summaryLatencyMaximumTextNational.Text = "0";
            summaryLatencyAverageTextNational.Text = "0";
            summaryPacketsSentTextDominioWeb.Text = "0";
            summaryPacketsReceivedTextDominioWeb.Text = "0";
            summaryPacketsLostTextDominioWeb.Text = "0 (0%)";
            summaryLatencyMinimumTextDominioWeb.Text = "0";
            summaryLatencyMaximumTextDominioWeb.Text = "0";
            summaryLatencyAverageTextDominioWeb.Text = "0";
        }
        /// <summary>
        /// Creates the log folder if needed and then opens it through the shell. Any failure, such
        /// as an empty path, is only reported in a message box.
        /// </summary>
        private void StatusOpenLogsButton_Click(object sender, EventArgs e)
        {
            try
            {
                String logLocation = logManager.getLogPath();
                if (!Directory.Exists(logLocation)) Directory.CreateDirectory(logLocation);
                Process.Start(logLocation);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }
        /// <summary>
        /// All three option boxes only enable Save, and the flags change when Save is pressed.
        /// Assigning Checked in code also raises this event, so GetApplicationOptions enables Save
        /// whenever a saved value differs from the designer's checked default.
        /// </summary>
        private void OptionsUpdateHistoryCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            saveConfigButton.Enabled = true;
        }
        private void OptionsUseLocalHostCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            saveConfigButton.Enabled = true;
        }
        private void OptionsAutoStartCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            saveConfigButton.Enabled = true;
        }
        /// <summary>
        /// Returns null, which turns off incident reporting in the server loop, when there is no
        /// context, when reporting is off, when the environment is "local" in any letter case, or
        /// when building the chain throws.
        /// </summary>
        private IncidentMonitor CreateIncidentMonitor()
        {
            try
            {
                if (incidentContext == null || !incidentContext.ReportIncidents)
                {
                    return null;
                }

                if (string.Equals(incidentContext.Environment, "local", StringComparison.OrdinalIgnoreCase))
                {
                    return null;
                }

                // The probe pings localAddress with the same 2000 ms timeout and receives a
                // ten-second TimeSpan.
                var reachabilityProbe = new CachedReachabilityProbe(
                    () => CachedReachabilityProbe.PingAsync(localAddress, frequency), TimeSpan.FromSeconds(10));

                // The detector, the resolver for awsAddress, the traceroute probe and the
                // composite reporter are wired together here. The composite writes to the local
                // log and to a second reporter that receives logManager.InsertIncidentLog as its
                // delegate. The final lambda reads the incidentContext field on each call.
                return new IncidentMonitor(
                    new ConnectivityIncidentDetector(ConnectivityIncidentDetector.DefaultWindow, reachabilityProbe),
                    new TargetAddressResolver(awsAddress, TimeSpan.FromMinutes(5)),
                    new TracerouteProbe(),
                    new CompositeIncidentReporter(
                        new LocalLogIncidentReporter(logManager),
                        new DataDogIncidentReporter(logManager.InsertIncidentLog)),
                    () => incidentContext);
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// A saved file in the roaming application data folder wins over the application's own
        /// config. After loading, the flags are pushed into the checkboxes, the local loop is
        /// started if enabled, and the log path is displayed.
        /// </summary>
        private void GetApplicationOptions()
        {
            try
            {
                string configFilePath = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "Domínio Web Plugin",
                    "TorteRa",
                    "TorteRa.exe.config");

                if (File.Exists(configFilePath))
                {
                    LoadConfigurationFromFile(configFilePath);
                }
                else
                {
                    LoadConfigurationFromDefault();
                }

                optionsUpdateHistoryCheckBox.Checked = updateHistory;
                optionsAutoStartCheckBox.Checked = autoStart;
                optionsUseLocalHostCheckBox.Checked = useLocalHost;

                // This call does nothing when useLocalHost is false, so it can be made
                // unconditionally.
                StartLocalHostMonitoringTask();
                localLogTextBox.Text = logManager.getLogPath();
            }
            catch (Exception)
            {
                // An exception in either loader skips the checkbox update, the local loop start
                // and the log path display. The checkboxes then keep their designer state while
                // these flags hold the defaults.
                autoStart = true;
                updateHistory = true;
                useLocalHost = false;
            }
        }
        /// <summary>
        /// Opens the given file as an exe configuration and reads three keys. A missing key leaves
        /// its field unchanged. A present value counts as true only when it equals "true" in any
        /// letter case, so an empty value or "yes" gives false.
        /// </summary>
        private void LoadConfigurationFromFile(string configFilePath)
        {
            try
            {
                var exeConfigurationFileMap = new ExeConfigurationFileMap { ExeConfigFilename = configFilePath };
                var config = ConfigurationManager.OpenMappedExeConfiguration(exeConfigurationFileMap, ConfigurationUserLevel.None);

                if (config.AppSettings.Settings["updateHistory"] != null)
                    updateHistory = config.AppSettings.Settings["updateHistory"].Value?.ToLower() == "true";

                if (config.AppSettings.Settings["autoStart"] != null)
                    autoStart = config.AppSettings.Settings["autoStart"].Value?.ToLower() == "true";

                if (config.AppSettings.Settings["localHost"] != null)
                    useLocalHost = config.AppSettings.Settings["localHost"].Value?.ToLower() == "true";
            }
            catch (Exception ex)
            {
                // Wraps the error with context and rethrows, so GetApplicationOptions' catch
                // applies the defaults.
                throw new Exception("Erro ao carregar configuração personalizada: " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Unlike the file loader, a missing key here yields null, which compares unequal to "true"
        /// and turns the flag off.
        /// </summary>
        private void LoadConfigurationFromDefault()
        {
            updateHistory = ConfigurationManager.AppSettings["updateHistory"]?.ToLower() == "true";
            autoStart = ConfigurationManager.AppSettings["autoStart"]?.ToLower() == "true";
            useLocalHost = ConfigurationManager.AppSettings["localHost"]?.ToLower() == "true";
        }
        /// <summary>
        /// Creates the folder if needed, rewrites the whole config file, and asks the log manager
        /// to set up its log again before confirming. A permissions failure gets its own warning,
        /// and every other error shows its message.
        /// </summary>
        private void SetApplicationOptions()
        {
            try
            {
                string appDataFolder = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "Domínio Web Plugin",
                    "TorteRa");

                if (!Directory.Exists(appDataFolder))
                {
                    Directory.CreateDirectory(appDataFolder);
                }

                string configFilePath = Path.Combine(appDataFolder, "TorteRa.exe.config");
                CreateCustomConfigFile(configFilePath);
                logManager?.setUpLog();

                MessageBox.Show("Configurações salvas com sucesso!", "Sucesso", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (UnauthorizedAccessException)
            {
                MessageBox.Show("Erro de permissão: Não foi possível salvar as configurações no diretório padrão. ",
                    "Erro de Permissão", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("Erro ao salvar configurações: " + ex.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Values come from the checkboxes, not the fields, and booleans are lowercased to match
        /// what the loaders compare against. The log path is escaped so that characters such as
        /// &amp; or &lt; keep the XML valid. logEvents and monitoringTime are written with fixed
        /// values, and neither loader in this class reads them.
        /// </summary>
        private void CreateCustomConfigFile(string configFilePath)
        {
            try
            {
                string configContent = $@"<?xml version=""1.0"" encoding=""utf-8""?>
<configuration>
  <appSettings>
    <add key=""updateHistory"" value=""{optionsUpdateHistoryCheckBox.Checked.ToString().ToLower()}""/>
    <add key=""autoStart"" value=""{optionsAutoStartCheckBox.Checked.ToString().ToLower()}""/>
    <add key=""logEvents"" value=""false""/>
    <add key=""monitoringTime"" value=""5""/>
    <add key=""localLog"" value=""{System.Security.SecurityElement.Escape(localLogTextBox.Text)}""/>
    <add key=""localHost"" value=""{optionsUseLocalHostCheckBox.Checked.ToString().ToLower()}""/>
  </appSettings>
</configuration>";

                // WriteAllText replaces any earlier file, so each save writes the complete set of
                // keys.
                File.WriteAllText(configFilePath, configContent, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                throw new Exception("Erro ao criar arquivo de configuração: " + ex.Message, ex);
            }
        }
        /// <summary>
        /// Maps a property and a level to a resource image. The connection-status family has no
        /// Yellow image, so Yellow falls through to the paused image, as does any unlisted value.
        /// </summary>
        private Image GetStatusImage(ConnectionPropertie connectionPropertie, Status status)
        {
            switch (connectionPropertie)
            {
                case ConnectionPropertie.Status:
                    switch (status)
                    {
                        case Status.Green: return Properties.Resources.Status_Connected;
                        case Status.Red: return Properties.Resources.Status_Disconnected;
                        case Status.Grey: return Properties.Resources.Status_Paused;
                        default: return Properties.Resources.Status_Paused;
                    }
                case ConnectionPropertie.Latency:
                    switch (status)
                    {
                        case Status.Green: return Properties.Resources.Latency_Full;
                        case Status.Yellow: return Properties.Resources.Latency_Half;
                        case Status.Red: return Properties.Resources.Latency_Low;
                        case Status.Grey: return Properties.Resources.Latency_Paused;
                        default: return Properties.Resources.Latency_Paused;
                    }
                case ConnectionPropertie.PacketLoss:
                    switch (status)
                    {
                        case Status.Green: return Properties.Resources.PacketLoss_0_to_5;
                        case Status.Yellow: return Properties.Resources.PacketLoss_5_to_15;
                        case Status.Red: return Properties.Resources.PacketLoss_15_up;
                        case Status.Grey: return Properties.Resources.PacketLoss_Paused;
                        default: return Properties.Resources.PacketLoss_Paused;
                    }
                default:
                    return null;
            }
        }
        /// <summary>
        /// Chooses the tray icon for a level. Any value outside the four falls back to the paused
        /// icon.
        /// </summary>
        private Icon GetStatusIcon(Status status)
        {
            switch (status)
            {
                case Status.Green: return Properties.Resources.Icon_Full;
                case Status.Yellow: return Properties.Resources.Icon_Half;
                case Status.Red: return Properties.Resources.Icon_Low;
                case Status.Grey: return Properties.Resources.Icon_Paused;
                default: return Properties.Resources.Icon_Paused;
            }
        }
        /// <summary>
        /// The task is not awaited. The loop keeps running through its own awaits for the life of
        /// the form.
        /// </summary>
        private void StartPeriodicTask()
        {
            CreatePeriodicTask();
        }
        /// <summary>
        /// Any exception shows a message and ends the loop for good. That stops both the
        /// elapsed-time display and the process watch that can exit the application.
        /// </summary>
        private async Task CreatePeriodicTask()
        {
            try
            {
                while (true)
                {
                    SetElapsedTime();  
                    CheckActiveGraphOn();  
                    await Task.Delay(1000);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }
        /// <summary>
        /// Both times go through their default string form and back, which drops fractions of a
        /// second, so TimeSpan.ToString prints whole seconds only. For example, a start at
        /// 10:00:00.4 and a reading at 11:02:05.9 show "01:02:05". After a full day the day count
        /// appears in front, as in "1.00:00:03".
        /// </summary>
        private void SetElapsedTime()
        {
            DateTime today = DateTime.Now;
            today = DateTime.Parse(today.ToString());
            TimeSpan diff = today.Subtract(DateTime.Parse(this.startingTime.ToString()));
            this.statusElapsedTimeText.Text = diff.ToString();
        }
        /// <summary>
        /// Looks for the process named in the registry, or "AppController" when none is found. Any
        /// running instance refreshes lastActiveSession. Otherwise the application exits once more
        /// than two minutes pass, for example when the process was last seen at 10:00:00 and the
        /// check runs at 10:02:01.
        /// </summary>
        private void CheckActiveGraphOn()
        {
            string processName = GetGoGlobalClient();
            if (processName == null) processName = "AppController";
            // GetProcessesByName takes a name without extension, which is why GetGoGlobalClient
            // trims ".exe".
            int processCount = Process.GetProcessesByName(processName).Length;
            if (processCount != 0)
            {
                lastActiveSession = DateTime.Now;
            }
            else
            {               
                DateTime today = DateTime.Now;
                today = DateTime.Parse(today.ToString());
                TimeSpan diff = today.Subtract(DateTime.Parse(this.lastActiveSession.ToString()));                
                if (diff.TotalMinutes > 2)
                {
                    this.allowClose = true;
                    Application.Exit();
                }
            }
        }
        /// <summary>
        /// Sends one synchronous echo with a 32-byte zeroed payload and the shared timeout, and
        /// passes the reply to the matching manager, which builds the returned DTO. The Send call
        /// blocks the UI thread for up to 2000 ms.
        /// </summary>
        private PingInformationDTO GetConnectionInformation(LogType logType)
        {
            PingInformationDTO pingInformation;
            Ping pingSender = new Ping();
            PingOptions pingOptions = new PingOptions();
            PingReply pingReply;
            byte[] data = new byte[32];
            try
            {
                if (logType == LogType.AWS)
                {
                    pingReply = pingSender.Send(this.awsAddress, frequency, data, pingOptions);
                    pingInformation = pingInformationManagerAWS.InsertPingInformation(pingReply);
                }
                else
                {
                    pingReply = pingSender.Send(this.localAddress, frequency, data, pingOptions);
                    pingInformation = pingInformationManagerLocalHost.InsertPingInformation(pingReply);
                }
            }
            catch (Exception)
            {
                // Send throws, for example PingException when the host cannot be resolved, instead
                // of returning a reply. The manager then receives null in place of a reply.
                if (logType == LogType.AWS)
                {
                    pingInformation = pingInformationManagerAWS.InsertPingInformation(null);
                }
                else
                {
                    pingInformation = pingInformationManagerLocalHost.InsertPingInformation(null);
                }
            }
            pingSender.Dispose();
            return pingInformation;
        }
        /// <summary>
        /// A new source per start means a cancelled token is never reused. StartLog runs before the
        /// first reading, so the log exists when InsertLog first writes.
        /// </summary>
        private void StartAWSMonitoringTask()
        {
            // A loop that is still running is cancelled first, so only one loop runs at a time.
            cancellationTokenSourceAWS?.Cancel();
            cancellationTokenSourceAWS = new CancellationTokenSource();
            cancellationTokenAWS = cancellationTokenSourceAWS.Token;
            logManager.StartLog(LogType.AWS);
            CreateAWSMonitoringTask(cancellationTokenAWS);
        }
        /// <summary>
        /// Each pass reads once and then, in order, updates the status panel and tray icon, appends
        /// the history line, refreshes the summary, writes the log and feeds the incident monitor
        /// before waiting. Only this loop drives the status panel, the tray icon and the balloons.
        /// </summary>
        private async Task CreateAWSMonitoringTask(CancellationToken cancellationToken)
        {
            try
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    PingInformationDTO pingInformation = GetConnectionInformation(LogType.AWS);
                    SetConnectionInformation(pingInformation);
                    SetCurrentPing(pingInformation, LogType.AWS);
                    SetPingHistory(LogType.AWS);
                    InsertLog(pingInformation, LogType.AWS);
                    if (incidentMonitor != null)
                    {
                        // Only IPStatus.Success counts as reachable. The observation is awaited
                        // before the delay, so a slow observation lengthens the interval between
                        // pings.
                        await incidentMonitor.ObserveAsync(pingInformation.Status == IPStatus.Success);
                    }
                    // Cancelling during this wait throws OperationCanceledException. The first
                    // catch absorbs it, so Stop ends the loop without a message.
                    await Task.Delay(frequency, cancellationToken);
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }
        /// <summary>
        /// Does nothing when the option is off. Otherwise it cancels a running local loop, then
        /// starts a new one with a new token and its own log.
        /// </summary>
        private void StartLocalHostMonitoringTask()
        {
            if (useLocalHost)
            {
                cancellationTokenSourceLocalHost?.Cancel();
                cancellationTokenSourceLocalHost = new CancellationTokenSource();
                cancellationTokenLocalHost = cancellationTokenSourceLocalHost.Token;
                logManager.StartLog(LogType.LocalHost);
                CreateLocalHostMonitoringTask(cancellationTokenLocalHost);
            }
        }
        /// <summary>
        /// Same cycle as the server loop, but without the status panel, the tray icon or the
        /// incident monitor. Its results reach only the history box, the summary and the log.
        /// </summary>
        private async Task CreateLocalHostMonitoringTask(CancellationToken cancellationToken)
        {
            try
            {
                while (!cancellationToken.IsCancellationRequested)
                {
                    PingInformationDTO pingInformation = GetConnectionInformation(LogType.LocalHost);
                    SetCurrentPing(pingInformation, LogType.LocalHost);
                    SetPingHistory(LogType.LocalHost);
                    InsertLog(pingInformation, LogType.LocalHost);
                    await Task.Delay(frequency, cancellationToken);
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error");
            }
        }
        /// <summary>
        /// Sends each of the four DTO readings to its own setter, and each setter replaces one
        /// picture.
        /// </summary>
        private void SetConnectionInformation(PingInformationDTO pingInformation)
        {
            SetConnectionStatus(pingInformation.InternetStatus);
            SetCurrentLatency(pingInformation.CurrentLatency);
            SetAverageLatency(pingInformation.AverageLatency);
            SetPacketLoss(pingInformation.PacketLossPercentage);
        }
        /// <summary>
        /// Writes nothing when history updates are off, although InsertLog still records the line.
        /// Server replies go to the DominioWeb box and local replies to the National box. A line
        /// reads like "14:03:07 - Reply from: host :bytes = 32 time = 37ms", where 32 matches the
        /// payload size sent.
        /// </summary>
        private void SetCurrentPing(PingInformationDTO pingInformation, LogType logType)
        {
            if (updateHistory)
            {
                string dateTime = string.Format("{0:HH:mm:ss}", DateTime.Now);
                string address = pingInformation.Address + " :bytes = 32 ";
                string time = "time = " + pingInformation.CurrentLatency.ToString() + "ms";
                string log = dateTime + " - Reply from: " + address + time;
                var historyTextBox = logType == LogType.AWS ? historyTextBoxDominioWeb : historyTextBoxNational;
                // The box has no length limit, so it grows until ClearHistoryButton_Click empties
                // it.
                historyTextBox.AppendText(log);
                historyTextBox.AppendText(Environment.NewLine);
            }
        }
        /// <summary>
        /// Copies the manager's cumulative counters into the target's summary labels. Lost packets
        /// appear with their percentage, for example "3 (5%)". With history updates off the
        /// summaries stop changing, while the manager keeps counting.
        /// </summary>
        private void SetPingHistory(LogType logType)
        {
            if (updateHistory)
            {
                PingInformationManager pingManager = logType == LogType.AWS ? pingInformationManagerAWS : pingInformationManagerLocalHost;
                string packetsSent = pingManager.pingHistory.PacketsSent.ToString();
                string packetsReceived = pingManager.pingHistory.PacketsReceived.ToString();
                string packetsLost = pingManager.pingHistory.PacketsLost.ToString();
                string packetLossPercentage = pingManager.pingHistory.PacketLossPercentage.ToString();
                string minimumLatency = pingManager.pingHistory.MinimumLatency.ToString();
                string maximumLatency = pingManager.pingHistory.MaximumLatency.ToString();
                string averageLatency = pingManager.pingHistory.AverageLatency.ToString();
                if (logType == LogType.AWS)
                {
                    summaryPacketsSentTextDominioWeb.Text = packetsSent;
                    summaryPacketsReceivedTextDominioWeb.Text = packetsReceived;
                    summaryPacketsLostTextDominioWeb.Text = packetsLost + " (" + packetLossPercentage + "%)";
                    summaryLatencyMinimumTextDominioWeb.Text = minimumLatency;
                    summaryLatencyMaximumTextDominioWeb.Text = maximumLatency;
                    summaryLatencyAverageTextDominioWeb.Text = averageLatency;
                }
                else
                {
                    summaryPacketsSentTextNational.Text = packetsSent;
                    summaryPacketsReceivedTextNational.Text = packetsReceived;
                    summaryPacketsLostTextNational.Text = packetsLost + " (" + packetLossPercentage + "%)";
                    summaryLatencyMinimumTextNational.Text = minimumLatency;
                    summaryLatencyMaximumTextNational.Text = maximumLatency;
                    summaryLatencyAverageTextNational.Text = averageLatency;
                }
            }
        }
        /// <summary>
        /// Builds the same line as SetCurrentPing, but writes it whether or not history updates are
        /// on.
        /// </summary>
        private void InsertLog(PingInformationDTO pingInformation, LogType logType)
        {
            string dateTime = string.Format("{0:HH:mm:ss}", DateTime.Now);
            string address = pingInformation.Address + " :bytes = 32 ";
            string time = "time = " + pingInformation.CurrentLatency.ToString() + "ms";
            string log = dateTime + " - Reply from: " + address + time;
            logManager.InsertLog(logType, log);
        }
        /// <summary>
        /// ShowBalloonTip rejects empty text, so empty arguments are replaced before the call. The
        /// balloon is requested for 10000 ms.
        /// </summary>
        private void ShowSystemTrayBalloon(string title, string text, ToolTipIcon icon)
        {
            if (string.IsNullOrEmpty(title)) title = "Título não informado";
            if (string.IsNullOrEmpty(text)) text = "Texto não informado";
            systemTrayIcon.ShowBalloonTip(10000, title, text, icon);
        }
        /// <summary>
        /// Maps the DTO status to a label text and an image, and disposes the previous image before
        /// replacing it.
        /// </summary>
        private void SetConnectionStatus(PingInformationDTO.ConnectionStatus connectionStatus)
        {
            string status;
            Image image;
            switch (connectionStatus)
            {
                case PingInformationDTO.ConnectionStatus.Connected:
                    status = "Conectado";
                    image = GetStatusImage(ConnectionPropertie.Status, Status.Green);
                    break;
                case PingInformationDTO.ConnectionStatus.Disconnected:
                    status = "Sem Conexão";
                    image = GetStatusImage(ConnectionPropertie.Status, Status.Red);
                    // This runs on every server reading that reports Disconnected, so the balloon
                    // repeats on each loop pass while the connection stays down.
                    ShowSystemTrayBalloon("Monitor de internet", "A conexão com a internet foi perdida.", ToolTipIcon.Warning);
                    break;
                case PingInformationDTO.ConnectionStatus.Stopped:
                    status = "Parado";
                    image = GetStatusImage(ConnectionPropertie.Status, Status.Grey);
                    break;
                default:
                    status = "Parado";
                    image = GetStatusImage(ConnectionPropertie.Status, Status.Grey);
                    break;
            }
            this.statusConnectionStatusText.Text = status;
            this.statusConnectionStatusPictureBox.Image?.Dispose();
            this.statusConnectionStatusPictureBox.Image = image;
        }
        /// <summary>
        /// Readings of 250 ms or less are green, 251 to 400 ms yellow and above 400 ms red. For
        /// example, 420 shows "420ms" in red and may raise the warning balloon. The -1 case comes
        /// first because -1 would otherwise match the 250 ms or less case. It shows "0ms" in grey.
        /// </summary>
        private void SetCurrentLatency(long currentLatency)
        {
            string currentLatencyDescription = currentLatency.ToString() + "ms";
            Image image; Icon icon;
            switch (currentLatency)
            {
                case -1:
                    currentLatencyDescription = "0ms";
                    image = GetStatusImage(ConnectionPropertie.Latency, Status.Grey);
                    icon = GetStatusIcon(Status.Grey);
                    this.lastGoodConnection = DateTime.Now;
                    break;
                case var _ when currentLatency <= 250:
                    image = GetStatusImage(ConnectionPropertie.Latency, Status.Green);
                    icon = GetStatusIcon(Status.Green);
                    this.lastGoodConnection = DateTime.Now;
                    break;
                case var _ when currentLatency > 250 && currentLatency <= 400:
                    image = GetStatusImage(ConnectionPropertie.Latency, Status.Yellow);
                    icon = GetStatusIcon(Status.Yellow);
                    this.lastGoodConnection = DateTime.Now;
                    break;
                case var _ when currentLatency > 400:
                    image = GetStatusImage(ConnectionPropertie.Latency, Status.Red);
                    icon = GetStatusIcon(Status.Red);
                    this.ShowLatencyWarningBalloon();
                    break;
                default:
                    image = GetStatusImage(ConnectionPropertie.Latency, Status.Grey);
                    icon = GetStatusIcon(Status.Grey);
                    this.lastGoodConnection = DateTime.Now;
                    break;
            }
            this.statusCurrentLatencyText.Text = currentLatencyDescription;
            this.statusCurrentLatencyPictureBox.Image?.Dispose();
            this.statusCurrentLatencyPictureBox.Image = image;
            // The tray icon follows the server's current latency only. Each image and icon is a new
            // copy from the resources, so the one it replaces is disposed.
            this.systemTrayIcon.Icon?.Dispose();
            this.systemTrayIcon.Icon = icon;
        }
        /// <summary>
        /// Warns only when no good latency reading has arrived for more than 10 seconds, and at
        /// most once an hour. For example, with a last good reading at 12:00:00 and high readings
        /// after it, the check at 12:00:12 finds 12 seconds and shows the balloon. The next balloon
        /// needs more than 60 minutes to pass.
        /// </summary>
        private void ShowLatencyWarningBalloon()
        {
            DateTime today = DateTime.Now;
            today = DateTime.Parse(today.ToString());
            TimeSpan diffSeconds = today.Subtract(DateTime.Parse(this.lastGoodConnection.ToString()));
            if (diffSeconds.TotalSeconds > 10)
            {
                today = DateTime.Now;
                today = DateTime.Parse(today.ToString());
                var diffMinutes = today.Subtract(DateTime.Parse(this.lastWarningBalloon.ToString()));
                if (diffMinutes.TotalMinutes > 60)
                {
                    this.lastWarningBalloon = DateTime.Now;
                    ShowSystemTrayBalloon("Monitor de internet", "A conexão com a internet está lenta.", ToolTipIcon.Warning);
                }
            }
        }
        /// <summary>
        /// Uses the same bands as the current latency, but changes no tray icon and shows no
        /// balloon.
        /// </summary>
        private void SetAverageLatency(long averageLatency)
        {
            string averageLatencyDescription = averageLatency.ToString() + "ms";
            Image image;
            switch (averageLatency)
            {
                case -1:
                    averageLatencyDescription = "0ms";
                    image = GetStatusImage(ConnectionPropertie.Latency, Status.Grey);
                    break;
                case var _ when averageLatency <= 250:
                    image = GetStatusImage(ConnectionPropertie.Latency, Status.Green);
                    break;
                case var _ when averageLatency > 250 && averageLatency <= 400:
                    image = GetStatusImage(ConnectionPropertie.Latency, Status.Yellow);
                    break;
                case var _ when averageLatency > 400:
                    image = GetStatusImage(ConnectionPropertie.Latency, Status.Red);
                    break;
                default:
                    image = GetStatusImage(ConnectionPropertie.Latency, Status.Grey);
                    break;
            }
            this.statusAverageLatencyText.Text = averageLatencyDescription;
            this.statusAverageLatencyPictureBox.Image?.Dispose();
            this.statusAverageLatencyPictureBox.Image = image;
        }
        /// <summary>
        /// Integer percentages: 0 to 5 are green, 6 to 15 yellow and above 15 red. For example, 12
        /// shows "12%" with the yellow image, and -1 shows "0%" in grey.
        /// </summary>
        private void SetPacketLoss(long packetLoss)
        {
            string packetLossDescription = packetLoss.ToString() + "%";
            Image image;
            switch (packetLoss)
            {
                case -1:
                    packetLossDescription = "0%";
                    image = GetStatusImage(ConnectionPropertie.PacketLoss, Status.Grey);
                    break;
                case var _ when packetLoss <= 5:
                    image = GetStatusImage(ConnectionPropertie.PacketLoss, Status.Green);
                    break;
                case var _ when packetLoss > 5 && packetLoss <= 15:
                    image = GetStatusImage(ConnectionPropertie.PacketLoss, Status.Yellow);
                    break;
                case var _ when packetLoss > 15:
                    image = GetStatusImage(ConnectionPropertie.PacketLoss, Status.Red);
                    break;
                default:
                    image = GetStatusImage(ConnectionPropertie.PacketLoss, Status.Grey);
                    break;
            }
            this.statusPacketLossText.Text = packetLossDescription;
            this.statusPacketLossPictureBox.Image?.Dispose();
            this.statusPacketLossPictureBox.Image = image;
        }
        /// <summary>
        /// Sets the legend images once at load. These picture boxes are never updated later.
        /// </summary>
        private void SetInformationFlags()
        {
            this.informationStatusConnectedPictureBox.Image = GetStatusImage(ConnectionPropertie.Status, Status.Green);
            this.informationStatusDisconnectedPictureBox.Image = GetStatusImage(ConnectionPropertie.Status, Status.Red);
            this.informationStatusStoppedPictureBox.Image = GetStatusImage(ConnectionPropertie.Status, Status.Grey);
            this.informationLatencyLowPictureBox.Image = GetStatusImage(ConnectionPropertie.Latency, Status.Green);
            this.informationLatencyMediumPictureBox.Image = GetStatusImage(ConnectionPropertie.Latency, Status.Yellow);
            this.informationLatencyHighPictureBox.Image = GetStatusImage(ConnectionPropertie.Latency, Status.Red);
            this.informationLatencyStoppedPictureBox.Image = GetStatusImage(ConnectionPropertie.Latency, Status.Grey);
            this.informationPacketsLowPictureBox.Image = GetStatusImage(ConnectionPropertie.PacketLoss, Status.Green);
            this.informationPacketsMediumPictureBox.Image = GetStatusImage(ConnectionPropertie.PacketLoss, Status.Yellow);
            this.informationPacketsHighPictureBox.Image = GetStatusImage(ConnectionPropertie.PacketLoss, Status.Red);
            this.informationPacketsStoppedPictureBox.Image = GetStatusImage(ConnectionPropertie.PacketLoss, Status.Grey);
        }
        /// <summary>
        /// Applies the checkbox states right away. The local loop is restarted or cancelled, and
        /// history updates follow on the next pass. Save is then disabled until another change, and
        /// the file is written. Turning the local address off leaves its history and summary on
        /// screen.
        /// </summary>
        private void saveConfigButton_Click(object sender, EventArgs e)
        {
            if (this.optionsUpdateHistoryCheckBox.Checked)
                this.updateHistory = true;
            else
                this.updateHistory = false;

            if (this.optionsUseLocalHostCheckBox.Checked)
            {
                this.useLocalHost = true;
                // StartLocalHostMonitoringTask cancels a running local loop first, so saving while
                // it is on restarts that loop and its log.
                StartLocalHostMonitoringTask();
            }
            else
            {
                this.useLocalHost = false;
                if (cancellationTokenSourceLocalHost != null) cancellationTokenSourceLocalHost.Cancel();
            }
            if (this.optionsAutoStartCheckBox.Checked)
                this.autoStart = true;
            else
                this.autoStart = false;
            this.saveConfigButton.Enabled = false;
            SetApplicationOptions();
            this.logManager.setUpLog();
        }
        /// <summary>
        /// Only the text box and the Save button change. The chosen folder is persisted when
        /// CreateCustomConfigFile writes the localLog key.
        /// </summary>
        private void selectLogFolderButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.localLogTextBox.Text = folderBrowserDialog.SelectedPath;
                this.saveConfigButton.Enabled = true;
            }
        }
        /// <summary>
        /// Close goes through OnFormClosing, which cancels it, so this button only hides the window
        /// to the tray.
        /// </summary>
        private void closeAppButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Reads the Client value from a key under the local machine hive. On 64-bit Windows it
        /// opens the 64-bit view and adds WOW6432Node to the path, which reaches the 32-bit
        /// registration. A missing key yields null.
        /// </summary>
        private string GetGoGlobalClient()
        {
            string goGlobalClient = null;
            string goGlobalRegisterPath = @"SOFTWARE\" + (Environment.Is64BitOperatingSystem ? @"WOW6432Node\" : "") + @"GraphOn\AppController";

            try
            {
                RegistryKey registryKey;
                if (Environment.Is64BitOperatingSystem)
                    registryKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                else
                    registryKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                using (registryKey)
                using (RegistryKey subKey = registryKey.OpenSubKey(goGlobalRegisterPath))
                    if (subKey != null) goGlobalClient = (string)subKey.GetValue("Client");
                // The value is taken as a path to the executable, and the last four characters are
                // cut to drop ".exe". For example, "app.exe" becomes "app", which is the form
                // GetProcessesByName expects. A missing key or value stays null, for the caller's
                // fallback.
                goGlobalClient = Path.GetFileName(goGlobalClient);
                goGlobalClient = goGlobalClient?.Remove(goGlobalClient.Length - 4);
            }
            catch(Exception ex)
            {                
                // Errors are shown and null is returned. Because CheckActiveGraphOn calls this
                // every second, the caller then falls back to its default process name.
                MessageBox.Show(ex.Message, "Error");
            }
            return goGlobalClient;
        }
        /// <summary>
        /// components owns the tray icon and its menu, so disposing the form also removes the icon
        /// from the tray.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout. The form starts minimized and top-most, without minimize or maximize
        /// boxes. All three option boxes start checked, Save starts disabled, and the tray icon is
        /// wired to its menu and to the double-click handler. Load and Resize are also hooked up
        /// here, so TorteRa_Load runs only after every control exists.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TorteRa));
            this.systemTrayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.systemTrayRightMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.systemTrayRightMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.systemTrayRightMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStartButton = new System.Windows.Forms.Button();
            this.statusStopButton = new System.Windows.Forms.Button();
            this.statusPacketLossPanel = new System.Windows.Forms.Panel();
            this.statusPacketLossText = new System.Windows.Forms.Label();
            this.statusPacketLossPictureBox = new System.Windows.Forms.PictureBox();
            this.statusPacketLossLabel = new System.Windows.Forms.Label();
            this.statusAverageLatencyPanel = new System.Windows.Forms.Panel();
            this.statusAverageLatencyText = new System.Windows.Forms.Label();
            this.statusAverageLatencyPictureBox = new System.Windows.Forms.PictureBox();
            this.statusAverageLatencyLabel = new System.Windows.Forms.Label();
            this.statusCurrentLatencyPanel = new System.Windows.Forms.Panel();
            this.statusCurrentLatencyText = new System.Windows.Forms.Label();
            this.statusCurrentLatencyPictureBox = new System.Windows.Forms.PictureBox();
            this.statusCurrentLatencyLabel = new System.Windows.Forms.Label();
            this.statusConnectionStatusPanel = new System.Windows.Forms.Panel();
            this.statusConnectionStatusText = new System.Windows.Forms.Label();
            this.statusConnectionStatusPictureBox = new System.Windows.Forms.PictureBox();
            this.statusConnectionStatusLabel = new System.Windows.Forms.Label();
            this.statusElapsedTimePanel = new System.Windows.Forms.Panel();
            this.statusElapsedTimeText = new System.Windows.Forms.Label();
            this.statusElapsedTimeLabel = new System.Windows.Forms.Label();
            this.statusOpenLogsButton = new System.Windows.Forms.Button();
            this.optionsPanel = new System.Windows.Forms.Panel();
            this.optionsAutoStartCheckBox = new System.Windows.Forms.CheckBox();
            this.optionsUseLocalHostCheckBox = new System.Windows.Forms.CheckBox();
            this.optionsUpdateHistoryCheckBox = new System.Windows.Forms.CheckBox();
            this.summaryPanelNational = new System.Windows.Forms.Panel();
            this.summaryPacketsPanelNational = new System.Windows.Forms.Panel();
            this.summaryPacketsLabelNational = new System.Windows.Forms.Label();
            this.summaryPacketsSentPanelNational = new System.Windows.Forms.Panel();
            this.summaryPacketsSentTextNational = new System.Windows.Forms.Label();
            this.summaryPacketsSentLabelNational = new System.Windows.Forms.Label();
            this.summaryPacketsLostPanelNational = new System.Windows.Forms.Panel();
            this.summaryPacketsLostTextNational = new System.Windows.Forms.Label();
            this.summaryPacketsLostLabelNational = new System.Windows.Forms.Label();
            this.summaryPacketsReceivedPanelNational = new System.Windows.Forms.Panel();
            this.summaryPacketsReceivedLabelNational = new System.Windows.Forms.Label();
            this.summaryPacketsReceivedTextNational = new System.Windows.Forms.Label();
            this.summaryLatencyPanelNational = new System.Windows.Forms.Panel();
            this.summaryLatencyLabelNational = new System.Windows.Forms.Label();
            this.summaryLatencyAveragePanelNational = new System.Windows.Forms.Panel();
            this.summaryLatencyAverageTextNational = new System.Windows.Forms.Label();
            this.summaryLatencyAverageLabelNational = new System.Windows.Forms.Label();
            this.summaryLatencyMinimumPanelNational = new System.Windows.Forms.Panel();
            this.summaryLatencyMinimumLabelNational = new System.Windows.Forms.Label();
            this.summaryLatencyMinimumTextNational = new System.Windows.Forms.Label();
            this.summaryLatencyMaximumPanelNational = new System.Windows.Forms.Panel();
            this.summaryLatencyMaximumLabelNational = new System.Windows.Forms.Label();
            this.summaryLatencyMaximumTextNational = new System.Windows.Forms.Label();
            this.summaryPanelDominioWeb = new System.Windows.Forms.Panel();
            this.summaryPacketsPanelDominioWeb = new System.Windows.Forms.Panel();
            this.summaryPacketsLabelDominioWeb = new System.Windows.Forms.Label();
            this.summaryPacketsSentPanelDominioWeb = new System.Windows.Forms.Panel();
            this.summaryPacketsSentTextDominioWeb = new System.Windows.Forms.Label();
            this.summaryPacketsSentLabelDominioWeb = new System.Windows.Forms.Label();
            this.summaryPacketsLostPanelDominioWeb = new System.Windows.Forms.Panel();
            this.summaryPacketsLostTextDominioWeb = new System.Windows.Forms.Label();
            this.summaryPacketsLostLabelDominioWeb = new System.Windows.Forms.Label();
            this.summaryPacketsReceivedPanelDominioWeb = new System.Windows.Forms.Panel();
            this.summaryPacketsReceivedLabelDominioWeb = new System.Windows.Forms.Label();
            this.summaryPacketsReceivedTextDominioWeb = new System.Windows.Forms.Label();
            this.summaryLatencyPanelDominioWeb = new System.Windows.Forms.Panel();
            this.summaryLatencyLabelDominioWeb = new System.Windows.Forms.Label();
            this.summaryLatencyAveragePanelDominioWeb = new System.Windows.Forms.Panel();
            this.summaryLatencyAverageTextDominioWeb = new System.Windows.Forms.Label();
            this.summaryLatencyAverageLabelDominioWeb = new System.Windows.Forms.Label();
            this.summaryLatencyMinimumPanelDominioWeb = new System.Windows.Forms.Panel();
            this.summaryLatencyMinimumLabelDominioWeb = new System.Windows.Forms.Label();
            this.summaryLatencyMinimumTextDominioWeb = new System.Windows.Forms.Label();
            this.summaryLatencyMaximumPanelDominioWeb = new System.Windows.Forms.Panel();
            this.summaryLatencyMaximumLabelDominioWeb = new System.Windows.Forms.Label();
            this.summaryLatencyMaximumTextDominioWeb = new System.Windows.Forms.Label();
            this.historyTextBoxNational = new System.Windows.Forms.TextBox();
            this.historyTextBoxDominioWeb = new System.Windows.Forms.TextBox();
            this.statusPanel = new System.Windows.Forms.Panel();
            this.statusButtonsPanel = new System.Windows.Forms.Panel();
            this.clearHistoryButton = new System.Windows.Forms.Button();
            this.summaryGroupBoxNational = new System.Windows.Forms.GroupBox();
            this.summaryGroupBoxDominioWeb = new System.Windows.Forms.GroupBox();
            this.historyGroupBoxNational = new System.Windows.Forms.GroupBox();
            this.historyGroupBoxDominioWeb = new System.Windows.Forms.GroupBox();
            this.optionsGroupBox = new System.Windows.Forms.GroupBox();
            this.selectLogFolderButton = new System.Windows.Forms.Button();
            this.localLogTextBox = new System.Windows.Forms.TextBox();
            this.logLocationLabel = new System.Windows.Forms.Label();
            this.informationGroupBox = new System.Windows.Forms.GroupBox();
            this.informationPacketsGroupBox = new System.Windows.Forms.GroupBox();
            this.informationPacketsStoppedPanel = new System.Windows.Forms.Panel();
            this.informationPacketsStoppedLabel = new System.Windows.Forms.Label();
            this.informationPacketsStoppedPictureBox = new System.Windows.Forms.PictureBox();
            this.informationPacketsLowPanel = new System.Windows.Forms.Panel();
            this.informationPacketsLowLabel = new System.Windows.Forms.Label();
            this.informationPacketsLowPictureBox = new System.Windows.Forms.PictureBox();
            this.informationPacketsMediumPanel = new System.Windows.Forms.Panel();
            this.informationPacketsMediumLabel = new System.Windows.Forms.Label();
            this.informationPacketsMediumPictureBox = new System.Windows.Forms.PictureBox();
            this.informationPacketsHighPanel = new System.Windows.Forms.Panel();
            this.informationPacketsHighLabel = new System.Windows.Forms.Label();
            this.informationPacketsHighPictureBox = new System.Windows.Forms.PictureBox();
            this.informationStatusGroupBox = new System.Windows.Forms.GroupBox();
            this.informationStatusConnectedPanel = new System.Windows.Forms.Panel();
            this.informationStatusConnectedLabel = new System.Windows.Forms.Label();
            this.informationStatusConnectedPictureBox = new System.Windows.Forms.PictureBox();
            this.informationStatusDisconnectedPanel = new System.Windows.Forms.Panel();
            this.informationStatusDisconnectedLabel = new System.Windows.Forms.Label();
            this.informationStatusDisconnectedPictureBox = new System.Windows.Forms.PictureBox();
            this.informationStatusStoppedPanel = new System.Windows.Forms.Panel();
            this.informationStatusStoppedLabel = new System.Windows.Forms.Label();
            this.informationStatusStoppedPictureBox = new System.Windows.Forms.PictureBox();
            this.informationLatencyGroupBox = new System.Windows.Forms.GroupBox();
            this.informationLatencyStoppedPanel = new System.Windows.Forms.Panel();
            this.informationLatencyStoppedLabel = new System.Windows.Forms.Label();
            this.informationLatencyStoppedPictureBox = new System.Windows.Forms.PictureBox();
            this.informationLatencyLowPanel = new System.Windows.Forms.Panel();
            this.informationLatencyLowLabel = new System.Windows.Forms.Label();
            this.informationLatencyLowPictureBox = new System.Windows.Forms.PictureBox();
            this.informationLatencyMediumPanel = new System.Windows.Forms.Panel();
            this.informationLatencyMediumLabel = new System.Windows.Forms.Label();
            this.informationLatencyMediumPictureBox = new System.Windows.Forms.PictureBox();
            this.informationLatencyHighPanel = new System.Windows.Forms.Panel();
            this.informationLatencyHighLabel = new System.Windows.Forms.Label();
            this.informationLatencyHighPictureBox = new System.Windows.Forms.PictureBox();
            this.statusGroupBox = new System.Windows.Forms.GroupBox();
            this.saveConfigButton = new System.Windows.Forms.Button();
            this.closeAppButton = new System.Windows.Forms.Button();
            this.systemTrayRightMenu.SuspendLayout();
            this.statusPacketLossPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusPacketLossPictureBox)).BeginInit();
            this.statusAverageLatencyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusAverageLatencyPictureBox)).BeginInit();
            this.statusCurrentLatencyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusCurrentLatencyPictureBox)).BeginInit();
            this.statusConnectionStatusPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusConnectionStatusPictureBox)).BeginInit();
            this.statusElapsedTimePanel.SuspendLayout();
            this.optionsPanel.SuspendLayout();
            this.summaryPanelNational.SuspendLayout();
            this.summaryPacketsPanelNational.SuspendLayout();
            this.summaryPacketsSentPanelNational.SuspendLayout();
            this.summaryPacketsLostPanelNational.SuspendLayout();
            this.summaryPacketsReceivedPanelNational.SuspendLayout();
            this.summaryLatencyPanelNational.SuspendLayout();
            this.summaryLatencyAveragePanelNational.SuspendLayout();
            this.summaryLatencyMinimumPanelNational.SuspendLayout();
            this.summaryLatencyMaximumPanelNational.SuspendLayout();
            this.summaryPanelDominioWeb.SuspendLayout();
            this.summaryPacketsPanelDominioWeb.SuspendLayout();
            this.summaryPacketsSentPanelDominioWeb.SuspendLayout();
            this.summaryPacketsLostPanelDominioWeb.SuspendLayout();
            this.summaryPacketsReceivedPanelDominioWeb.SuspendLayout();
            this.summaryLatencyPanelDominioWeb.SuspendLayout();
            this.summaryLatencyAveragePanelDominioWeb.SuspendLayout();
            this.summaryLatencyMinimumPanelDominioWeb.SuspendLayout();
            this.summaryLatencyMaximumPanelDominioWeb.SuspendLayout();
            this.statusPanel.SuspendLayout();
            this.statusButtonsPanel.SuspendLayout();
            this.summaryGroupBoxNational.SuspendLayout();
            this.summaryGroupBoxDominioWeb.SuspendLayout();
            this.historyGroupBoxNational.SuspendLayout();
            this.historyGroupBoxDominioWeb.SuspendLayout();
            this.optionsGroupBox.SuspendLayout();
            this.informationGroupBox.SuspendLayout();
            this.informationPacketsGroupBox.SuspendLayout();
            this.informationPacketsStoppedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.informationPacketsStoppedPictureBox)).BeginInit();
            this.informationPacketsLowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.informationPacketsLowPictureBox)).BeginInit();
            this.informationPacketsMediumPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.informationPacketsMediumPictureBox)).BeginInit();
            this.informationPacketsHighPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.informationPacketsHighPictureBox)).BeginInit();
            this.informationStatusGroupBox.SuspendLayout();
            this.informationStatusConnectedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.informationStatusConnectedPictureBox)).BeginInit();
            this.informationStatusDisconnectedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.informationStatusDisconnectedPictureBox)).BeginInit();
            this.informationStatusStoppedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.informationStatusStoppedPictureBox)).BeginInit();
            this.informationLatencyGroupBox.SuspendLayout();
            this.informationLatencyStoppedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.informationLatencyStoppedPictureBox)).BeginInit();
            this.informationLatencyLowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.informationLatencyLowPictureBox)).BeginInit();
            this.informationLatencyMediumPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.informationLatencyMediumPictureBox)).BeginInit();
            this.informationLatencyHighPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.informationLatencyHighPictureBox)).BeginInit();
            this.statusGroupBox.SuspendLayout();
            this.SuspendLayout();
            this.systemTrayIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.systemTrayIcon.BalloonTipText = "Status da conexão - texto";
            this.systemTrayIcon.BalloonTipTitle = "Status da conexão - título";
            this.systemTrayIcon.ContextMenuStrip = this.systemTrayRightMenu;
            this.systemTrayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("systemTrayIcon.Icon")));
            this.systemTrayIcon.Text = "Internet Monitor";
            this.systemTrayIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SystemTrayIcon_MouseDoubleClick);
            // 
            // systemTrayRightMenu
            // 
            this.systemTrayRightMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.systemTrayRightMenuItemOpen,
            this.toolStripSeparator1,
            this.systemTrayRightMenuItemClose});
            this.systemTrayRightMenu.Name = "systemTrayRightMenu";
            this.systemTrayRightMenu.Size = new System.Drawing.Size(207, 54);
            // 
            // systemTrayRightMenuItemOpen
            // 
            this.systemTrayRightMenuItemOpen.Name = "systemTrayRightMenuItemOpen";
            this.systemTrayRightMenuItemOpen.Size = new System.Drawing.Size(206, 22);
            this.systemTrayRightMenuItemOpen.Text = "Abrir monitor de internet";
            this.systemTrayRightMenuItemOpen.Click += new System.EventHandler(this.SystemTrayRightMenuItemOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(203, 6);
            // 
            // systemTrayRightMenuItemClose
            // 
            this.systemTrayRightMenuItemClose.Name = "systemTrayRightMenuItemClose";
            this.systemTrayRightMenuItemClose.Size = new System.Drawing.Size(206, 22);
            this.systemTrayRightMenuItemClose.Text = "Sair";
            this.systemTrayRightMenuItemClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.systemTrayRightMenuItemClose.Click += new System.EventHandler(this.SystemTrayRightMenuItemClose_Click);
            // 
            // statusStartButton
            // 
            this.statusStartButton.Font = new Font("Segoe UI Light", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.statusStartButton.Location = new Point(2, 3);
            this.statusStartButton.Name = "statusStartButton";
            this.statusStartButton.Size = new Size(75, 23);
            this.statusStartButton.TabIndex = (10);
            this.statusStartButton.Text = "Iniciar";
            this.statusStartButton.UseVisualStyleBackColor = true;
            this.statusStartButton.Click += new EventHandler(this.StartButton_Click);
            // 
            // statusStopButton
            // 
            this.statusStopButton.Font = new Font("Segoe UI Light", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.statusStopButton.Location = new Point(83, 3);
            this.statusStopButton.Name = "statusStopButton";
            this.statusStopButton.Size = new Size(75, 23);
            this.statusStopButton.TabIndex = (20);
            this.statusStopButton.Text = "Parar";
            this.statusStopButton.UseVisualStyleBackColor = true;
            this.statusStopButton.Click += new EventHandler(this.StopButton_Click);
            // 
            // statusPacketLossPanel
            // 
            this.statusPacketLossPanel.Controls.Add(this.statusPacketLossText);
            this.statusPacketLossPanel.Controls.Add(this.statusPacketLossPictureBox);
            this.statusPacketLossPanel.Controls.Add(this.statusPacketLossLabel);
            this.statusPacketLossPanel.Location = new Point(0, 84);
            this.statusPacketLossPanel.Name = "statusPacketLossPanel";
            this.statusPacketLossPanel.Size = new Size(300, 22);
            this.statusPacketLossPanel.TabIndex = 0;
            // 
            // statusPacketLossText
            // 
            this.statusPacketLossText.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.statusPacketLossText.Location = new Point(132, 3);
            this.statusPacketLossText.Name = "statusPacketLossText";
            this.statusPacketLossText.Size = new Size(82, 16);
            this.statusPacketLossText.TabIndex = 0;
            this.statusPacketLossText.Text = "1%";
            this.statusPacketLossText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statusPacketLossPictureBox
            // 
            this.statusPacketLossPictureBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.statusPacketLossPictureBox.Location = new Point(105, 3);
            this.statusPacketLossPictureBox.Name = "statusPacketLossPictureBox";
            this.statusPacketLossPictureBox.Size = new Size(16, 16);
            this.statusPacketLossPictureBox.TabIndex = 0;
            this.statusPacketLossPictureBox.TabStop = false;
            // 
            // statusPacketLossLabel
            // 
            this.statusPacketLossLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.statusPacketLossLabel.Location = new Point(3, 3);
            this.statusPacketLossLabel.Name = "statusPacketLossLabel";
            this.statusPacketLossLabel.Size = new Size(83, 16);
            this.statusPacketLossLabel.TabIndex = 0;
            this.statusPacketLossLabel.Text = "Perda de Pacote:";
            this.statusPacketLossLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statusAverageLatencyPanel
            // 
            this.statusAverageLatencyPanel.Controls.Add(this.statusAverageLatencyText);
            this.statusAverageLatencyPanel.Controls.Add(this.statusAverageLatencyPictureBox);
            this.statusAverageLatencyPanel.Controls.Add(this.statusAverageLatencyLabel);
            this.statusAverageLatencyPanel.Location = new Point(0, 63);
            this.statusAverageLatencyPanel.Name = "statusAverageLatencyPanel";
            this.statusAverageLatencyPanel.Size = new Size(300, 22);
            this.statusAverageLatencyPanel.TabIndex = 0;
            // 
            // statusAverageLatencyText
            // 
            this.statusAverageLatencyText.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.statusAverageLatencyText.Location = new Point(132, 3);
            this.statusAverageLatencyText.Name = "statusAverageLatencyText";
            this.statusAverageLatencyText.Size = new Size(82, 16);
            this.statusAverageLatencyText.TabIndex = 0;
            this.statusAverageLatencyText.Text = "200ms";
            this.statusAverageLatencyText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statusAverageLatencyPictureBox
            // 
            this.statusAverageLatencyPictureBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.statusAverageLatencyPictureBox.Location = new Point(105, 3);
            this.statusAverageLatencyPictureBox.Name = "statusAverageLatencyPictureBox";
            this.statusAverageLatencyPictureBox.Size = new Size(16, 16);
            this.statusAverageLatencyPictureBox.TabIndex = 0;
            this.statusAverageLatencyPictureBox.TabStop = false;
            // 
            // statusAverageLatencyLabel
            // 
            this.statusAverageLatencyLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.statusAverageLatencyLabel.Location = new Point(3, 3);
            this.statusAverageLatencyLabel.Name = "statusAverageLatencyLabel";
            this.statusAverageLatencyLabel.Size = new Size(77, 16);
            this.statusAverageLatencyLabel.TabIndex = 0;
            this.statusAverageLatencyLabel.Text = "Latência Média:";
            this.statusAverageLatencyLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statusCurrentLatencyPanel
            // 
            this.statusCurrentLatencyPanel.Controls.Add(this.statusCurrentLatencyText);
            this.statusCurrentLatencyPanel.Controls.Add(this.statusCurrentLatencyPictureBox);
            this.statusCurrentLatencyPanel.Controls.Add(this.statusCurrentLatencyLabel);
            this.statusCurrentLatencyPanel.Location = new Point(0, 42);
            this.statusCurrentLatencyPanel.Name = "statusCurrentLatencyPanel";
            this.statusCurrentLatencyPanel.Size = new Size(300, 22);
            this.statusCurrentLatencyPanel.TabIndex = 0;
            // 
            // statusCurrentLatencyText
            // 
            this.statusCurrentLatencyText.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.statusCurrentLatencyText.Location = new Point(132, 3);
            this.statusCurrentLatencyText.Name = "statusCurrentLatencyText";
            this.statusCurrentLatencyText.Size = new Size(82, 16);
            this.statusCurrentLatencyText.TabIndex = 0;
            this.statusCurrentLatencyText.Text = "250ms";
            this.statusCurrentLatencyText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statusCurrentLatencyPictureBox
            // 
            this.statusCurrentLatencyPictureBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.statusCurrentLatencyPictureBox.Location = new Point(105, 3);
            this.statusCurrentLatencyPictureBox.Name = "statusCurrentLatencyPictureBox";
            this.statusCurrentLatencyPictureBox.Size = new Size(16, 16);
            this.statusCurrentLatencyPictureBox.TabIndex = 0;
            this.statusCurrentLatencyPictureBox.TabStop = false;
            // 
            // statusCurrentLatencyLabel
            // 
            this.statusCurrentLatencyLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.statusCurrentLatencyLabel.Location = new Point(3, 3);
            this.statusCurrentLatencyLabel.Name = "statusCurrentLatencyLabel";
            this.statusCurrentLatencyLabel.Size = new Size(72, 16);
            this.statusCurrentLatencyLabel.TabIndex = 0;
            this.statusCurrentLatencyLabel.Text = "Latência Atual:";
            this.statusCurrentLatencyLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statusConnectionStatusPanel
            // 
            this.statusConnectionStatusPanel.Controls.Add(this.statusConnectionStatusText);
            this.statusConnectionStatusPanel.Controls.Add(this.statusConnectionStatusPictureBox);
            this.statusConnectionStatusPanel.Controls.Add(this.statusConnectionStatusLabel);
            this.statusConnectionStatusPanel.Location = new Point(0, 21);
            this.statusConnectionStatusPanel.Name = "statusConnectionStatusPanel";
            this.statusConnectionStatusPanel.Size = new Size(300, 22);
            this.statusConnectionStatusPanel.TabIndex = 0;
            // 
            // statusConnectionStatusText
            // 
            this.statusConnectionStatusText.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.statusConnectionStatusText.Location = new Point(132, 3);
            this.statusConnectionStatusText.Name = "statusConnectionStatusText";
            this.statusConnectionStatusText.Size = new Size(82, 16);
            this.statusConnectionStatusText.TabIndex = 0;
            this.statusConnectionStatusText.Text = "Conectado";
            this.statusConnectionStatusText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statusConnectionStatusPictureBox
            // 
            this.statusConnectionStatusPictureBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.statusConnectionStatusPictureBox.InitialImage = ((Image)(resources.GetObject("statusConnectionStatusPictureBox.InitialImage")));
            this.statusConnectionStatusPictureBox.Location = new Point(105, 3);
            this.statusConnectionStatusPictureBox.Name = "statusConnectionStatusPictureBox";
            this.statusConnectionStatusPictureBox.Size = new Size(16, 16);
            this.statusConnectionStatusPictureBox.TabIndex = 0;
            this.statusConnectionStatusPictureBox.TabStop = false;
            // 
            // statusConnectionStatusLabel
            // 
            this.statusConnectionStatusLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.statusConnectionStatusLabel.Location = new Point(3, 3);
            this.statusConnectionStatusLabel.Name = "statusConnectionStatusLabel";
            this.statusConnectionStatusLabel.Size = new Size(93, 16);
            this.statusConnectionStatusLabel.TabIndex = 0;
            this.statusConnectionStatusLabel.Text = "Status da Conexão:";
            this.statusConnectionStatusLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statusElapsedTimePanel
            // 
            this.statusElapsedTimePanel.Controls.Add(this.statusElapsedTimeText);
            this.statusElapsedTimePanel.Controls.Add(this.statusElapsedTimeLabel);
            this.statusElapsedTimePanel.Location = new Point(0, 0);
            this.statusElapsedTimePanel.Name = "statusElapsedTimePanel";
            this.statusElapsedTimePanel.Size = new Size(300, 22);
            this.statusElapsedTimePanel.TabIndex = 0;
            // 
            // statusElapsedTimeText
            // 
            this.statusElapsedTimeText.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.statusElapsedTimeText.Location = new Point(105, 3);
            this.statusElapsedTimeText.Name = "statusElapsedTimeText";
            this.statusElapsedTimeText.Size = new Size(47, 16);
            this.statusElapsedTimeText.TabIndex = 0;
            this.statusElapsedTimeText.Text = "00:00:00";
            this.statusElapsedTimeText.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statusElapsedTimeLabel
            // 
            this.statusElapsedTimeLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.statusElapsedTimeLabel.Location = new Point(3, 3);
            this.statusElapsedTimeLabel.Name = "statusElapsedTimeLabel";
            this.statusElapsedTimeLabel.Size = new Size(89, 16);
            this.statusElapsedTimeLabel.TabIndex = 0;
            this.statusElapsedTimeLabel.Text = "Tempo Decorrido:";
            this.statusElapsedTimeLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // statusOpenLogsButton
            // 
            this.statusOpenLogsButton.Location = new Point(164, 3);
            this.statusOpenLogsButton.Name = "statusOpenLogsButton";
            this.statusOpenLogsButton.Size = new Size(75, 23);
            this.statusOpenLogsButton.TabIndex = (30);
            this.statusOpenLogsButton.Text = "Abrir logs";
            this.statusOpenLogsButton.UseVisualStyleBackColor = true;
            this.statusOpenLogsButton.Click += new EventHandler(this.StatusOpenLogsButton_Click);
            // 
            // optionsPanel
            // 
            this.optionsPanel.Controls.Add(this.optionsAutoStartCheckBox);
            this.optionsPanel.Controls.Add(this.optionsUseLocalHostCheckBox);
            this.optionsPanel.Controls.Add(this.optionsUpdateHistoryCheckBox);
            this.optionsPanel.Font = new Font("Segoe UI Light", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.optionsPanel.Location = new Point(6, 21);
            this.optionsPanel.Name = "optionsPanel";
            this.optionsPanel.Size = new Size(375, 67);
            this.optionsPanel.TabIndex = 0;
            // 
            // optionsAutoStartCheckBox
            // 
            this.optionsAutoStartCheckBox.AutoSize = true;
            this.optionsAutoStartCheckBox.Checked = true;
            this.optionsAutoStartCheckBox.CheckState = CheckState.Checked;
            this.optionsAutoStartCheckBox.Location = new Point(3, 45);
            this.optionsAutoStartCheckBox.Name = "optionsAutoStartCheckBox";
            this.optionsAutoStartCheckBox.Size = new Size(152, 17);
            this.optionsAutoStartCheckBox.TabIndex = (70);
            this.optionsAutoStartCheckBox.Text = "Iniciar log automaticamente";
            this.optionsAutoStartCheckBox.UseVisualStyleBackColor = true;
            this.optionsAutoStartCheckBox.CheckedChanged += new EventHandler(this.OptionsAutoStartCheckBox_CheckedChanged);
            // 
            // optionsUseLocalHostCheckBox
            // 
            this.optionsUseLocalHostCheckBox.AutoSize = true;
            this.optionsUseLocalHostCheckBox.Checked = true;
            this.optionsUseLocalHostCheckBox.CheckState = CheckState.Checked;
            this.optionsUseLocalHostCheckBox.Location = new Point(3, 24);
            this.optionsUseLocalHostCheckBox.Name = "optionsUseLocalHostCheckBox";
            this.optionsUseLocalHostCheckBox.Size = new Size(171, 17);
            this.optionsUseLocalHostCheckBox.TabIndex = (60);
            this.optionsUseLocalHostCheckBox.Text = "Utilizar endereço de IP nacional";
            this.optionsUseLocalHostCheckBox.UseVisualStyleBackColor = true;
            this.optionsUseLocalHostCheckBox.CheckedChanged += new EventHandler(this.OptionsUseLocalHostCheckBox_CheckedChanged);
            // 
            // optionsUpdateHistoryCheckBox
            // 
            this.optionsUpdateHistoryCheckBox.AutoSize = true;
            this.optionsUpdateHistoryCheckBox.Checked = true;
            this.optionsUpdateHistoryCheckBox.CheckState = CheckState.Checked;
            this.optionsUpdateHistoryCheckBox.Location = new Point(3, 3);
            this.optionsUpdateHistoryCheckBox.Name = "optionsUpdateHistoryCheckBox";
            this.optionsUpdateHistoryCheckBox.Size = new Size(164, 17);
            this.optionsUpdateHistoryCheckBox.TabIndex = (50);
            this.optionsUpdateHistoryCheckBox.Text = "Atualizar log automaticamente";
            this.optionsUpdateHistoryCheckBox.UseVisualStyleBackColor = true;
            this.optionsUpdateHistoryCheckBox.CheckedChanged += new EventHandler(this.OptionsUpdateHistoryCheckBox_CheckedChanged);
            // 
            // summaryPanelNational
            // 
            this.summaryPanelNational.Controls.Add(this.summaryPacketsPanelNational);
            this.summaryPanelNational.Controls.Add(this.summaryLatencyPanelNational);
            this.summaryPanelNational.Font = new Font("Segoe UI Light", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.summaryPanelNational.Location = new Point(6, 21);
            this.summaryPanelNational.Name = "summaryPanelNational";
            this.summaryPanelNational.Size = new Size(376, 39);
            this.summaryPanelNational.TabIndex = 0;
            // 
            // summaryPacketsPanelNational
            // 
            this.summaryPacketsPanelNational.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.summaryPacketsPanelNational.Controls.Add(this.summaryPacketsLabelNational);
            this.summaryPacketsPanelNational.Controls.Add(this.summaryPacketsSentPanelNational);
            this.summaryPacketsPanelNational.Controls.Add(this.summaryPacketsLostPanelNational);
            this.summaryPacketsPanelNational.Controls.Add(this.summaryPacketsReceivedPanelNational);
            this.summaryPacketsPanelNational.Location = new Point(0, 0);
            this.summaryPacketsPanelNational.Name = "summaryPacketsPanelNational";
            this.summaryPacketsPanelNational.Size = new Size(376, 19);
            this.summaryPacketsPanelNational.TabIndex = 0;
            // 
            // summaryPacketsLabelNational
            // 
            this.summaryPacketsLabelNational.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.summaryPacketsLabelNational.AutoSize = true;
            this.summaryPacketsLabelNational.Location = new Point(3, 3);
            this.summaryPacketsLabelNational.Name = "summaryPacketsLabelNational";
            this.summaryPacketsLabelNational.Size = new Size(43, 13);
            this.summaryPacketsLabelNational.TabIndex = 0;
            this.summaryPacketsLabelNational.Text = "Pacotes:";
            this.summaryPacketsLabelNational.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // summaryPacketsSentPanelNational
            // 
            this.summaryPacketsSentPanelNational.Controls.Add(this.summaryPacketsSentTextNational);
            this.summaryPacketsSentPanelNational.Controls.Add(this.summaryPacketsSentLabelNational);
            this.summaryPacketsSentPanelNational.Location = new Point(53, 0);
            this.summaryPacketsSentPanelNational.Name = "summaryPacketsSentPanelNational";
            this.summaryPacketsSentPanelNational.Size = new Size(99, 19);
            this.summaryPacketsSentPanelNational.TabIndex = 0;
            // 
            // summaryPacketsSentTextNational
            // 
            this.summaryPacketsSentTextNational.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            this.summaryPacketsSentTextNational.Location = new Point(58, 3);
            this.summaryPacketsSentTextNational.Name = "summaryPacketsSentTextNational";
            this.summaryPacketsSentTextNational.Size = new Size(38, 13);
            this.summaryPacketsSentTextNational.TabIndex = 0;
            this.summaryPacketsSentTextNational.Text = "0";
            this.summaryPacketsSentTextNational.TextAlign = ContentAlignment.MiddleRight;
            // 
            // summaryPacketsSentLabelNational
            // 
            this.summaryPacketsSentLabelNational.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.summaryPacketsSentLabelNational.AutoSize = true;
            this.summaryPacketsSentLabelNational.Location = new Point(3, 3);
            this.summaryPacketsSentLabelNational.Name = "summaryPacketsSentLabelNational";
            this.summaryPacketsSentLabelNational.Size = new Size(57, 13);
            this.summaryPacketsSentLabelNational.TabIndex = 0;
            this.summaryPacketsSentLabelNational.Text = "Enviados =";
            this.summaryPacketsSentLabelNational.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // summaryPacketsLostPanelNational
            // 
            this.summaryPacketsLostPanelNational.Controls.Add(this.summaryPacketsLostTextNational);
            this.summaryPacketsLostPanelNational.Controls.Add(this.summaryPacketsLostLabelNational);
            this.summaryPacketsLostPanelNational.Location = new Point(262, 0);
            this.summaryPacketsLostPanelNational.Name = "summaryPacketsLostPanelNational";
            this.summaryPacketsLostPanelNational.Size = new Size(114, 19);
            this.summaryPacketsLostPanelNational.TabIndex = 0;
            // 
            // summaryPacketsLostTextNational
            // 
            this.summaryPacketsLostTextNational.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            this.summaryPacketsLostTextNational.Location = new Point(57, 3);
            this.summaryPacketsLostTextNational.Name = "summaryPacketsLostTextNational";
            this.summaryPacketsLostTextNational.Size = new Size(54, 13);
            this.summaryPacketsLostTextNational.TabIndex = 0;
            this.summaryPacketsLostTextNational.Text = "0";
            this.summaryPacketsLostTextNational.TextAlign = ContentAlignment.MiddleRight;
            // 
            // summaryPacketsLostLabelNational
            // 
            this.summaryPacketsLostLabelNational.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.summaryPacketsLostLabelNational.AutoSize = true;
            this.summaryPacketsLostLabelNational.Location = new Point(3, 3);
            this.summaryPacketsLostLabelNational.Name = "summaryPacketsLostLabelNational";
            this.summaryPacketsLostLabelNational.Size = new Size(59, 13);
            this.summaryPacketsLostLabelNational.TabIndex = 0;
            this.summaryPacketsLostLabelNational.Text = "Perdidos = ";
            this.summaryPacketsLostLabelNational.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // summaryPacketsReceivedPanelNational
            // 
            this.summaryPacketsReceivedPanelNational.Controls.Add(this.summaryPacketsReceivedLabelNational);
            this.summaryPacketsReceivedPanelNational.Controls.Add(this.summaryPacketsReceivedTextNational);
            this.summaryPacketsReceivedPanelNational.Location = new Point(158, 0);
            this.summaryPacketsReceivedPanelNational.Name = "summaryPacketsReceivedPanelNational";
            this.summaryPacketsReceivedPanelNational.Size = new Size(99, 19);
            this.summaryPacketsReceivedPanelNational.TabIndex = 0;
            // 
            // summaryPacketsReceivedLabelNational
            // 
            this.summaryPacketsReceivedLabelNational.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.summaryPacketsReceivedLabelNational.AutoSize = true;
            this.summaryPacketsReceivedLabelNational.Location = new Point(3, 3);
            this.summaryPacketsReceivedLabelNational.Name = "summaryPacketsReceivedLabelNational";
            this.summaryPacketsReceivedLabelNational.Size = new Size(67, 13);
            this.summaryPacketsReceivedLabelNational.TabIndex = 0;
            this.summaryPacketsReceivedLabelNational.Text = "Recebidos = ";
            this.summaryPacketsReceivedLabelNational.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // summaryPacketsReceivedTextNational
            // 
            this.summaryPacketsReceivedTextNational.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            this.summaryPacketsReceivedTextNational.Location = new Point(58, 3);
            this.summaryPacketsReceivedTextNational.Name = "summaryPacketsReceivedTextNational";
            this.summaryPacketsReceivedTextNational.Size = new Size(38, 13);
            this.summaryPacketsReceivedTextNational.TabIndex = 0;
            this.summaryPacketsReceivedTextNational.Text = "0";
            this.summaryPacketsReceivedTextNational.TextAlign = ContentAlignment.MiddleRight;
            // 
            // summaryLatencyPanelNational
            // 
            this.summaryLatencyPanelNational.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.summaryLatencyPanelNational.Controls.Add(this.summaryLatencyLabelNational);
            this.summaryLatencyPanelNational.Controls.Add(this.summaryLatencyAveragePanelNational);
            this.summaryLatencyPanelNational.Controls.Add(this.summaryLatencyMinimumPanelNational);
            this.summaryLatencyPanelNational.Controls.Add(this.summaryLatencyMaximumPanelNational);
            this.summaryLatencyPanelNational.Location = new Point(0, 18);
            this.summaryLatencyPanelNational.Name = "summaryLatencyPanelNational";
            this.summaryLatencyPanelNational.Size = new Size(376, 19);
            this.summaryLatencyPanelNational.TabIndex = 0;
            // 
            // summaryLatencyLabelNational
            // 
            this.summaryLatencyLabelNational.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.summaryLatencyLabelNational.AutoSize = true;
            this.summaryLatencyLabelNational.Location = new Point(3, 3);
            this.summaryLatencyLabelNational.Name = "summaryLatencyLabelNational";
            this.summaryLatencyLabelNational.Size = new Size(46, 13);
            this.summaryLatencyLabelNational.TabIndex = 0;
            this.summaryLatencyLabelNational.Text = "Latência:";
            this.summaryLatencyLabelNational.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // summaryLatencyAveragePanelNational
            // 
            this.summaryLatencyAveragePanelNational.Controls.Add(this.summaryLatencyAverageTextNational);
            this.summaryLatencyAveragePanelNational.Controls.Add(this.summaryLatencyAverageLabelNational);
            this.summaryLatencyAveragePanelNational.Location = new Point(262, 0);
            this.summaryLatencyAveragePanelNational.Name = "summaryLatencyAveragePanelNational";
            this.summaryLatencyAveragePanelNational.Size = new Size(114, 19);
            this.summaryLatencyAveragePanelNational.TabIndex = 0;
            // 
            // summaryLatencyAverageTextNational
            // 
            this.summaryLatencyAverageTextNational.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            this.summaryLatencyAverageTextNational.Location = new Point(57, 3);
            this.summaryLatencyAverageTextNational.Name = "summaryLatencyAverageTextNational";
            this.summaryLatencyAverageTextNational.Size = new Size(54, 13);
            this.summaryLatencyAverageTextNational.TabIndex = 0;
            this.summaryLatencyAverageTextNational.Text = "0";
            this.summaryLatencyAverageTextNational.TextAlign = ContentAlignment.MiddleRight;
            // 
            // summaryLatencyAverageLabelNational
            // 
            this.summaryLatencyAverageLabelNational.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.summaryLatencyAverageLabelNational.AutoSize = true;
            this.summaryLatencyAverageLabelNational.Location = new Point(3, 3);
            this.summaryLatencyAverageLabelNational.Name = "summaryLatencyAverageLabelNational";
            this.summaryLatencyAverageLabelNational.Size = new Size(48, 13);
            this.summaryLatencyAverageLabelNational.TabIndex = 0;
            this.summaryLatencyAverageLabelNational.Text = "Média = ";
            this.summaryLatencyAverageLabelNational.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // summaryLatencyMinimumPanelNational
            // 
            this.summaryLatencyMinimumPanelNational.Controls.Add(this.summaryLatencyMinimumLabelNational);
            this.summaryLatencyMinimumPanelNational.Controls.Add(this.summaryLatencyMinimumTextNational);
            this.summaryLatencyMinimumPanelNational.Location = new Point(53, 0);
            this.summaryLatencyMinimumPanelNational.Name = "summaryLatencyMinimumPanelNational";
            this.summaryLatencyMinimumPanelNational.Size = new Size(99, 19);
            this.summaryLatencyMinimumPanelNational.TabIndex = 0;
            // 
            // summaryLatencyMinimumLabelNational
            // 
            this.summaryLatencyMinimumLabelNational.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.summaryLatencyMinimumLabelNational.AutoSize = true;
            this.summaryLatencyMinimumLabelNational.Location = new Point(3, 3);
            this.summaryLatencyMinimumLabelNational.Name = "summaryLatencyMinimumLabelNational";
            this.summaryLatencyMinimumLabelNational.Size = new Size(53, 13);
            this.summaryLatencyMinimumLabelNational.TabIndex = 0;
            this.summaryLatencyMinimumLabelNational.Text = "Mínima = ";
            this.summaryLatencyMinimumLabelNational.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // summaryLatencyMinimumTextNational
            // 
            this.summaryLatencyMinimumTextNational.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            this.summaryLatencyMinimumTextNational.Location = new Point(58, 3);
            this.summaryLatencyMinimumTextNational.Name = "summaryLatencyMinimumTextNational";
            this.summaryLatencyMinimumTextNational.Size = new Size(38, 13);
            this.summaryLatencyMinimumTextNational.TabIndex = 0;
            this.summaryLatencyMinimumTextNational.Text = "0";
            this.summaryLatencyMinimumTextNational.TextAlign = ContentAlignment.MiddleRight;
            // 
            // summaryLatencyMaximumPanelNational
            // 
            this.summaryLatencyMaximumPanelNational.Controls.Add(this.summaryLatencyMaximumLabelNational);
            this.summaryLatencyMaximumPanelNational.Controls.Add(this.summaryLatencyMaximumTextNational);
            this.summaryLatencyMaximumPanelNational.Location = new Point(158, 0);
            this.summaryLatencyMaximumPanelNational.Name = "summaryLatencyMaximumPanelNational";
            this.summaryLatencyMaximumPanelNational.Size = new Size(99, 19);
            this.summaryLatencyMaximumPanelNational.TabIndex = 0;
            // 
            // summaryLatencyMaximumLabelNational
            // 
            this.summaryLatencyMaximumLabelNational.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.summaryLatencyMaximumLabelNational.AutoSize = true;
            this.summaryLatencyMaximumLabelNational.Location = new Point(3, 3);
            this.summaryLatencyMaximumLabelNational.Name = "summaryLatencyMaximumLabelNational";
            this.summaryLatencyMaximumLabelNational.Size = new Size(52, 13);
            this.summaryLatencyMaximumLabelNational.TabIndex = 0;
            this.summaryLatencyMaximumLabelNational.Text = "Máxima =";
            this.summaryLatencyMaximumLabelNational.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // summaryLatencyMaximumTextNational
            // 
            this.summaryLatencyMaximumTextNational.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            this.summaryLatencyMaximumTextNational.Location = new Point(58, 3);
            this.summaryLatencyMaximumTextNational.Name = "summaryLatencyMaximumTextNational";
            this.summaryLatencyMaximumTextNational.Size = new Size(38, 13);
            this.summaryLatencyMaximumTextNational.TabIndex = 0;
            this.summaryLatencyMaximumTextNational.Text = "0";
            this.summaryLatencyMaximumTextNational.TextAlign = ContentAlignment.MiddleRight;
            // 
            // summaryPanelDominioWeb
            // 
            this.summaryPanelDominioWeb.Controls.Add(this.summaryPacketsPanelDominioWeb);
            this.summaryPanelDominioWeb.Controls.Add(this.summaryLatencyPanelDominioWeb);
            this.summaryPanelDominioWeb.Font = new Font("Segoe UI Light", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.summaryPanelDominioWeb.Location = new Point(6, 21);
            this.summaryPanelDominioWeb.Name = "summaryPanelDominioWeb";
            this.summaryPanelDominioWeb.Size = new Size(376, 39);
            this.summaryPanelDominioWeb.TabIndex = 0;
            // 
            // summaryPacketsPanelDominioWeb
            // 
            this.summaryPacketsPanelDominioWeb.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.summaryPacketsPanelDominioWeb.Controls.Add(this.summaryPacketsLabelDominioWeb);
            this.summaryPacketsPanelDominioWeb.Controls.Add(this.summaryPacketsSentPanelDominioWeb);
            this.summaryPacketsPanelDominioWeb.Controls.Add(this.summaryPacketsLostPanelDominioWeb);
            this.summaryPacketsPanelDominioWeb.Controls.Add(this.summaryPacketsReceivedPanelDominioWeb);
            this.summaryPacketsPanelDominioWeb.Location = new Point(0, 0);
            this.summaryPacketsPanelDominioWeb.Name = "summaryPacketsPanelDominioWeb";
            this.summaryPacketsPanelDominioWeb.Size = new Size(376, 19);
            this.summaryPacketsPanelDominioWeb.TabIndex = 0;
            // 
            // summaryPacketsLabelDominioWeb
            // 
            this.summaryPacketsLabelDominioWeb.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.summaryPacketsLabelDominioWeb.AutoSize = true;
            this.summaryPacketsLabelDominioWeb.Location = new Point(3, 3);
            this.summaryPacketsLabelDominioWeb.Name = "summaryPacketsLabelDominioWeb";
            this.summaryPacketsLabelDominioWeb.Size = new Size(43, 13);
            this.summaryPacketsLabelDominioWeb.TabIndex = 0;
            this.summaryPacketsLabelDominioWeb.Text = "Pacotes:";
            this.summaryPacketsLabelDominioWeb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // summaryPacketsSentPanelDominioWeb
            // 
            this.summaryPacketsSentPanelDominioWeb.Controls.Add(this.summaryPacketsSentTextDominioWeb);
            this.summaryPacketsSentPanelDominioWeb.Controls.Add(this.summaryPacketsSentLabelDominioWeb);
            this.summaryPacketsSentPanelDominioWeb.Location = new Point(53, 0);
            this.summaryPacketsSentPanelDominioWeb.Name = "summaryPacketsSentPanelDominioWeb";
            this.summaryPacketsSentPanelDominioWeb.Size = new Size(99, 19);
            this.summaryPacketsSentPanelDominioWeb.TabIndex = 0;
            // 
            // summaryPacketsSentTextDominioWeb
            // 
            this.summaryPacketsSentTextDominioWeb.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            this.summaryPacketsSentTextDominioWeb.Location = new Point(58, 3);
            this.summaryPacketsSentTextDominioWeb.Name = "summaryPacketsSentTextDominioWeb";
            this.summaryPacketsSentTextDominioWeb.Size = new Size(38, 13);
            this.summaryPacketsSentTextDominioWeb.TabIndex = 0;
            this.summaryPacketsSentTextDominioWeb.Text = "0";
            this.summaryPacketsSentTextDominioWeb.TextAlign = ContentAlignment.MiddleRight;
            // 
            // summaryPacketsSentLabelDominioWeb
            // 
            this.summaryPacketsSentLabelDominioWeb.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.summaryPacketsSentLabelDominioWeb.AutoSize = true;
            this.summaryPacketsSentLabelDominioWeb.Location = new Point(3, 3);
            this.summaryPacketsSentLabelDominioWeb.Name = "summaryPacketsSentLabelDominioWeb";
            this.summaryPacketsSentLabelDominioWeb.Size = new Size(57, 13);
            this.summaryPacketsSentLabelDominioWeb.TabIndex = 0;
            this.summaryPacketsSentLabelDominioWeb.Text = "Enviados =";
            this.summaryPacketsSentLabelDominioWeb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // summaryPacketsLostPanelDominioWeb
            // 
            this.summaryPacketsLostPanelDominioWeb.Controls.Add(this.summaryPacketsLostTextDominioWeb);
            this.summaryPacketsLostPanelDominioWeb.Controls.Add(this.summaryPacketsLostLabelDominioWeb);
            this.summaryPacketsLostPanelDominioWeb.Location = new Point(262, 0);
            this.summaryPacketsLostPanelDominioWeb.Name = "summaryPacketsLostPanelDominioWeb";
            this.summaryPacketsLostPanelDominioWeb.Size = new Size(114, 19);
            this.summaryPacketsLostPanelDominioWeb.TabIndex = 0;
            // 
            // summaryPacketsLostTextDominioWeb
            // 
            this.summaryPacketsLostTextDominioWeb.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            this.summaryPacketsLostTextDominioWeb.Location = new Point(57, 3);
            this.summaryPacketsLostTextDominioWeb.Name = "summaryPacketsLostTextDominioWeb";
            this.summaryPacketsLostTextDominioWeb.Size = new Size(54, 13);
            this.summaryPacketsLostTextDominioWeb.TabIndex = 0;
            this.summaryPacketsLostTextDominioWeb.Text = "0";
            this.summaryPacketsLostTextDominioWeb.TextAlign = ContentAlignment.MiddleRight;
            // 
            // summaryPacketsLostLabelDominioWeb
            // 
            this.summaryPacketsLostLabelDominioWeb.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.summaryPacketsLostLabelDominioWeb.AutoSize = true;
            this.summaryPacketsLostLabelDominioWeb.Location = new Point(3, 3);
            this.summaryPacketsLostLabelDominioWeb.Name = "summaryPacketsLostLabelDominioWeb";
            this.summaryPacketsLostLabelDominioWeb.Size = new Size(59, 13);
            this.summaryPacketsLostLabelDominioWeb.TabIndex = 0;
            this.summaryPacketsLostLabelDominioWeb.Text = "Perdidos = ";
            this.summaryPacketsLostLabelDominioWeb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // summaryPacketsReceivedPanelDominioWeb
            // 
            this.summaryPacketsReceivedPanelDominioWeb.Controls.Add(this.summaryPacketsReceivedLabelDominioWeb);
            this.summaryPacketsReceivedPanelDominioWeb.Controls.Add(this.summaryPacketsReceivedTextDominioWeb);
            this.summaryPacketsReceivedPanelDominioWeb.Location = new Point(158, 0);
            this.summaryPacketsReceivedPanelDominioWeb.Name = "summaryPacketsReceivedPanelDominioWeb";
            this.summaryPacketsReceivedPanelDominioWeb.Size = new Size(99, 19);
            this.summaryPacketsReceivedPanelDominioWeb.TabIndex = 0;
            // 
            // summaryPacketsReceivedLabelDominioWeb
            // 
            this.summaryPacketsReceivedLabelDominioWeb.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.summaryPacketsReceivedLabelDominioWeb.AutoSize = true;
            this.summaryPacketsReceivedLabelDominioWeb.Location = new Point(3, 3);
            this.summaryPacketsReceivedLabelDominioWeb.Name = "summaryPacketsReceivedLabelDominioWeb";
            this.summaryPacketsReceivedLabelDominioWeb.Size = new Size(67, 13);
            this.summaryPacketsReceivedLabelDominioWeb.TabIndex = 0;
            this.summaryPacketsReceivedLabelDominioWeb.Text = "Recebidos = ";
            this.summaryPacketsReceivedLabelDominioWeb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // summaryPacketsReceivedTextDominioWeb
            // 
            this.summaryPacketsReceivedTextDominioWeb.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            this.summaryPacketsReceivedTextDominioWeb.Location = new Point(58, 3);
            this.summaryPacketsReceivedTextDominioWeb.Name = "summaryPacketsReceivedTextDominioWeb";
            this.summaryPacketsReceivedTextDominioWeb.Size = new Size(38, 13);
            this.summaryPacketsReceivedTextDominioWeb.TabIndex = 0;
            this.summaryPacketsReceivedTextDominioWeb.Text = "0";
            this.summaryPacketsReceivedTextDominioWeb.TextAlign = ContentAlignment.MiddleRight;
            // 
            // summaryLatencyPanelDominioWeb
            // 
            this.summaryLatencyPanelDominioWeb.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.summaryLatencyPanelDominioWeb.Controls.Add(this.summaryLatencyLabelDominioWeb);
            this.summaryLatencyPanelDominioWeb.Controls.Add(this.summaryLatencyAveragePanelDominioWeb);
            this.summaryLatencyPanelDominioWeb.Controls.Add(this.summaryLatencyMinimumPanelDominioWeb);
            this.summaryLatencyPanelDominioWeb.Controls.Add(this.summaryLatencyMaximumPanelDominioWeb);
            this.summaryLatencyPanelDominioWeb.Location = new Point(0, 18);
            this.summaryLatencyPanelDominioWeb.Name = "summaryLatencyPanelDominioWeb";
            this.summaryLatencyPanelDominioWeb.Size = new Size(376, 19);
            this.summaryLatencyPanelDominioWeb.TabIndex = 0;
            // 
            // summaryLatencyLabelDominioWeb
            // 
            this.summaryLatencyLabelDominioWeb.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.summaryLatencyLabelDominioWeb.AutoSize = true;
            this.summaryLatencyLabelDominioWeb.Location = new Point(3, 3);
            this.summaryLatencyLabelDominioWeb.Name = "summaryLatencyLabelDominioWeb";
            this.summaryLatencyLabelDominioWeb.Size = new Size(46, 13);
            this.summaryLatencyLabelDominioWeb.TabIndex = 0;
            this.summaryLatencyLabelDominioWeb.Text = "Latência:";
            this.summaryLatencyLabelDominioWeb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // summaryLatencyAveragePanelDominioWeb
            // 
            this.summaryLatencyAveragePanelDominioWeb.Controls.Add(this.summaryLatencyAverageTextDominioWeb);
            this.summaryLatencyAveragePanelDominioWeb.Controls.Add(this.summaryLatencyAverageLabelDominioWeb);
            this.summaryLatencyAveragePanelDominioWeb.Location = new Point(262, 0);
            this.summaryLatencyAveragePanelDominioWeb.Name = "summaryLatencyAveragePanelDominioWeb";
            this.summaryLatencyAveragePanelDominioWeb.Size = new Size(114, 19);
            this.summaryLatencyAveragePanelDominioWeb.TabIndex = 0;
            // 
            // summaryLatencyAverageTextDominioWeb
            // 
            this.summaryLatencyAverageTextDominioWeb.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            this.summaryLatencyAverageTextDominioWeb.Location = new Point(57, 3);
            this.summaryLatencyAverageTextDominioWeb.Name = "summaryLatencyAverageTextDominioWeb";
            this.summaryLatencyAverageTextDominioWeb.Size = new Size(54, 13);
            this.summaryLatencyAverageTextDominioWeb.TabIndex = 0;
            this.summaryLatencyAverageTextDominioWeb.Text = "0";
            this.summaryLatencyAverageTextDominioWeb.TextAlign = ContentAlignment.MiddleRight;
            // 
            // summaryLatencyAverageLabelDominioWeb
            // 
            this.summaryLatencyAverageLabelDominioWeb.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.summaryLatencyAverageLabelDominioWeb.AutoSize = true;
            this.summaryLatencyAverageLabelDominioWeb.Location = new Point(3, 3);
            this.summaryLatencyAverageLabelDominioWeb.Name = "summaryLatencyAverageLabelDominioWeb";
            this.summaryLatencyAverageLabelDominioWeb.Size = new Size(48, 13);
            this.summaryLatencyAverageLabelDominioWeb.TabIndex = 0;
            this.summaryLatencyAverageLabelDominioWeb.Text = "Média = ";
            this.summaryLatencyAverageLabelDominioWeb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // summaryLatencyMinimumPanelDominioWeb
            // 
            this.summaryLatencyMinimumPanelDominioWeb.Controls.Add(this.summaryLatencyMinimumLabelDominioWeb);
            this.summaryLatencyMinimumPanelDominioWeb.Controls.Add(this.summaryLatencyMinimumTextDominioWeb);
            this.summaryLatencyMinimumPanelDominioWeb.Location = new Point(53, 0);
            this.summaryLatencyMinimumPanelDominioWeb.Name = "summaryLatencyMinimumPanelDominioWeb";
            this.summaryLatencyMinimumPanelDominioWeb.Size = new Size(99, 19);
            this.summaryLatencyMinimumPanelDominioWeb.TabIndex = 0;
            // 
            // summaryLatencyMinimumLabelDominioWeb
            // 
            this.summaryLatencyMinimumLabelDominioWeb.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.summaryLatencyMinimumLabelDominioWeb.AutoSize = true;
            this.summaryLatencyMinimumLabelDominioWeb.Location = new Point(3, 3);
            this.summaryLatencyMinimumLabelDominioWeb.Name = "summaryLatencyMinimumLabelDominioWeb";
            this.summaryLatencyMinimumLabelDominioWeb.Size = new Size(53, 13);
            this.summaryLatencyMinimumLabelDominioWeb.TabIndex = 0;
            this.summaryLatencyMinimumLabelDominioWeb.Text = "Mínima = ";
            this.summaryLatencyMinimumLabelDominioWeb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // summaryLatencyMinimumTextDominioWeb
            // 
            this.summaryLatencyMinimumTextDominioWeb.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            this.summaryLatencyMinimumTextDominioWeb.Location = new Point(58, 3);
            this.summaryLatencyMinimumTextDominioWeb.Name = "summaryLatencyMinimumTextDominioWeb";
            this.summaryLatencyMinimumTextDominioWeb.Size = new Size(38, 13);
            this.summaryLatencyMinimumTextDominioWeb.TabIndex = 0;
            this.summaryLatencyMinimumTextDominioWeb.Text = "0";
            this.summaryLatencyMinimumTextDominioWeb.TextAlign = ContentAlignment.MiddleRight;
            // 
            // summaryLatencyMaximumPanelDominioWeb
            // 
            this.summaryLatencyMaximumPanelDominioWeb.Controls.Add(this.summaryLatencyMaximumLabelDominioWeb);
            this.summaryLatencyMaximumPanelDominioWeb.Controls.Add(this.summaryLatencyMaximumTextDominioWeb);
            this.summaryLatencyMaximumPanelDominioWeb.Location = new Point(158, 0);
            this.summaryLatencyMaximumPanelDominioWeb.Name = "summaryLatencyMaximumPanelDominioWeb";
            this.summaryLatencyMaximumPanelDominioWeb.Size = new Size(99, 19);
            this.summaryLatencyMaximumPanelDominioWeb.TabIndex = 0;
            // 
            // summaryLatencyMaximumLabelDominioWeb
            // 
            this.summaryLatencyMaximumLabelDominioWeb.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.summaryLatencyMaximumLabelDominioWeb.AutoSize = true;
            this.summaryLatencyMaximumLabelDominioWeb.Location = new Point(3, 3);
            this.summaryLatencyMaximumLabelDominioWeb.Name = "summaryLatencyMaximumLabelDominioWeb";
            this.summaryLatencyMaximumLabelDominioWeb.Size = new Size(52, 13);
            this.summaryLatencyMaximumLabelDominioWeb.TabIndex = 0;
            this.summaryLatencyMaximumLabelDominioWeb.Text = "Máxima =";
            this.summaryLatencyMaximumLabelDominioWeb.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // summaryLatencyMaximumTextDominioWeb
            // 
            this.summaryLatencyMaximumTextDominioWeb.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Right)));
            this.summaryLatencyMaximumTextDominioWeb.Location = new Point(58, 3);
            this.summaryLatencyMaximumTextDominioWeb.Name = "summaryLatencyMaximumTextDominioWeb";
            this.summaryLatencyMaximumTextDominioWeb.Size = new Size(38, 13);
            this.summaryLatencyMaximumTextDominioWeb.TabIndex = 0;
            this.summaryLatencyMaximumTextDominioWeb.Text = "0";
            this.summaryLatencyMaximumTextDominioWeb.TextAlign = ContentAlignment.MiddleRight;
            // 
            // historyTextBoxNational
            // 
            this.historyTextBoxNational.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.historyTextBoxNational.BorderStyle = BorderStyle.None;
            this.historyTextBoxNational.Font = new Font("Segoe UI Light", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.historyTextBoxNational.Location = new Point(6, 21);
            this.historyTextBoxNational.MaxLength = 0;
            this.historyTextBoxNational.Multiline = true;
            this.historyTextBoxNational.Name = "historyTextBoxNational";
            this.historyTextBoxNational.ReadOnly = true;
            this.historyTextBoxNational.ScrollBars = ScrollBars.Vertical;
            this.historyTextBoxNational.Size = new Size(376, 233);
            this.historyTextBoxNational.TabIndex = 0;
            // 
            // historyTextBoxDominioWeb
            // 
            this.historyTextBoxDominioWeb.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.historyTextBoxDominioWeb.BorderStyle = BorderStyle.None;
            this.historyTextBoxDominioWeb.Font = new Font("Segoe UI Light", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.historyTextBoxDominioWeb.Location = new Point(6, 21);
            this.historyTextBoxDominioWeb.MaxLength = 0;
            this.historyTextBoxDominioWeb.Multiline = true;
            this.historyTextBoxDominioWeb.Name = "historyTextBoxDominioWeb";
            this.historyTextBoxDominioWeb.ReadOnly = true;
            this.historyTextBoxDominioWeb.ScrollBars = ScrollBars.Vertical;
            this.historyTextBoxDominioWeb.Size = new Size(376, 233);
            this.historyTextBoxDominioWeb.TabIndex = 0;
            // 
            // statusPanel
            // 
            this.statusPanel.Controls.Add(this.statusPacketLossPanel);
            this.statusPanel.Controls.Add(this.statusElapsedTimePanel);
            this.statusPanel.Controls.Add(this.statusAverageLatencyPanel);
            this.statusPanel.Controls.Add(this.statusConnectionStatusPanel);
            this.statusPanel.Controls.Add(this.statusCurrentLatencyPanel);
            this.statusPanel.Font = new Font("Segoe UI Light", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.statusPanel.Location = new Point(14, 21);
            this.statusPanel.Name = "statusPanel";
            this.statusPanel.Size = new Size(328, 106);
            this.statusPanel.TabIndex = 0;
            // 
            // statusButtonsPanel
            // 
            this.statusButtonsPanel.Controls.Add(this.clearHistoryButton);
            this.statusButtonsPanel.Controls.Add(this.statusStartButton);
            this.statusButtonsPanel.Controls.Add(this.statusOpenLogsButton);
            this.statusButtonsPanel.Controls.Add(this.statusStopButton);
            this.statusButtonsPanel.Font = new Font("Segoe UI Light", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.statusButtonsPanel.Location = new Point(14, 133);
            this.statusButtonsPanel.Name = "statusButtonsPanel";
            this.statusButtonsPanel.Size = new Size(328, 32);
            this.statusButtonsPanel.TabIndex = 0;
            // 
            // clearHistoryButton
            // 
            this.clearHistoryButton.Location = new Point(246, 4);
            this.clearHistoryButton.Name = "clearHistoryButton";
            this.clearHistoryButton.Size = new Size(75, 23);
            this.clearHistoryButton.TabIndex = (40);
            this.clearHistoryButton.Text = "Limpar Histórico";
            this.clearHistoryButton.UseVisualStyleBackColor = true;
            this.clearHistoryButton.Click += new EventHandler(this.ClearHistoryButton_Click);
            // 
            // summaryGroupBoxNational
            // 
            this.summaryGroupBoxNational.Controls.Add(this.summaryPanelNational);
            this.summaryGroupBoxNational.Font = new Font("Segoe UI Light", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.summaryGroupBoxNational.Location = new Point(15, 663);
            this.summaryGroupBoxNational.Name = "summaryGroupBoxNational";
            this.summaryGroupBoxNational.Size = new Size(388, 75);
            this.summaryGroupBoxNational.TabIndex = 0;
            this.summaryGroupBoxNational.TabStop = false;
            this.summaryGroupBoxNational.Text = "Resumo IP Nacional";
            // 
            // summaryGroupBoxDominioWeb
            // 
            this.summaryGroupBoxDominioWeb.Controls.Add(this.summaryPanelDominioWeb);
            this.summaryGroupBoxDominioWeb.Font = new Font("Segoe UI Light", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.summaryGroupBoxDominioWeb.Location = new Point(411, 663);
            this.summaryGroupBoxDominioWeb.Name = "summaryGroupBoxDominioWeb";
            this.summaryGroupBoxDominioWeb.Size = new Size(388, 75);
            this.summaryGroupBoxDominioWeb.TabIndex = 0;
            this.summaryGroupBoxDominioWeb.TabStop = false;
            this.summaryGroupBoxDominioWeb.Text = "Resumo IP Domínio Web";
            // 
            // historyGroupBoxNational
            // 
            this.historyGroupBoxNational.Controls.Add(this.historyTextBoxNational);
            this.historyGroupBoxNational.Font = new Font("Segoe UI Light", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.historyGroupBoxNational.Location = new Point(15, 393);
            this.historyGroupBoxNational.Name = "historyGroupBoxNational";
            this.historyGroupBoxNational.Size = new Size(388, 260);
            this.historyGroupBoxNational.TabIndex = 0;
            this.historyGroupBoxNational.TabStop = false;
            this.historyGroupBoxNational.Text = "Histórico IP Nacional";
            // 
            // historyGroupBoxDominioWeb
            // 
            this.historyGroupBoxDominioWeb.Controls.Add(this.historyTextBoxDominioWeb);
            this.historyGroupBoxDominioWeb.Font = new Font("Segoe UI Light", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.historyGroupBoxDominioWeb.Location = new Point(411, 393);
            this.historyGroupBoxDominioWeb.Name = "historyGroupBoxDominioWeb";
            this.historyGroupBoxDominioWeb.Size = new Size(388, 260);
            this.historyGroupBoxDominioWeb.TabIndex = 0;
            this.historyGroupBoxDominioWeb.TabStop = false;
            this.historyGroupBoxDominioWeb.Text = "Histórico IP Domínio Web";
            // 
            // optionsGroupBox
            // 
            this.optionsGroupBox.Controls.Add(this.selectLogFolderButton);
            this.optionsGroupBox.Controls.Add(this.localLogTextBox);
            this.optionsGroupBox.Controls.Add(this.logLocationLabel);
            this.optionsGroupBox.Controls.Add(this.optionsPanel);
            this.optionsGroupBox.Font = new Font("Segoe UI Light", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.optionsGroupBox.Location = new Point(15, 197);
            this.optionsGroupBox.Name = "optionsGroupBox";
            this.optionsGroupBox.Size = new Size(388, 186);
            this.optionsGroupBox.TabIndex = 0;
            this.optionsGroupBox.TabStop = false;
            this.optionsGroupBox.Text = "Opções";
            // 
            // selectLogFolderButton
            // 
            this.selectLogFolderButton.Font = new Font("Segoe UI Light", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.selectLogFolderButton.Location = new Point(346, 154);
            this.selectLogFolderButton.Name = "selectLogFolderButton";
            this.selectLogFolderButton.Size = new Size(35, 23);
            this.selectLogFolderButton.TabIndex = (41);
            this.selectLogFolderButton.Text = "...";
            this.selectLogFolderButton.UseVisualStyleBackColor = true;
            this.selectLogFolderButton.Click += new EventHandler(this.selectLogFolderButton_Click);
            // 
            // localLogTextBox
            // 
            this.localLogTextBox.BackColor = SystemColors.Control;
            this.localLogTextBox.Enabled = false;
            this.localLogTextBox.Location = new Point(61, 154);
            this.localLogTextBox.Name = "localLogTextBox";
            this.localLogTextBox.Size = new Size(281, 22);
            this.localLogTextBox.TabIndex = 2;
            // 
            // logLocationLabel
            // 
            this.logLocationLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.logLocationLabel.Location = new Point(6, 152);
            this.logLocationLabel.Name = "logLocationLabel";
            this.logLocationLabel.Size = new Size(49, 23);
            this.logLocationLabel.TabIndex = 1;
            this.logLocationLabel.Text = "Local log";
            this.logLocationLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // informationGroupBox
            // 
            this.informationGroupBox.Controls.Add(this.informationPacketsGroupBox);
            this.informationGroupBox.Controls.Add(this.informationStatusGroupBox);
            this.informationGroupBox.Controls.Add(this.informationLatencyGroupBox);
            this.informationGroupBox.Font = new Font("Segoe UI Light", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.informationGroupBox.Location = new Point(411, 12);
            this.informationGroupBox.Name = "informationGroupBox";
            this.informationGroupBox.Size = new Size(388, 371);
            this.informationGroupBox.TabIndex = 0;
            this.informationGroupBox.TabStop = false;
            this.informationGroupBox.Text = "Legenda:";
            // 
            // informationPacketsGroupBox
            // 
            this.informationPacketsGroupBox.Controls.Add(this.informationPacketsStoppedPanel);
            this.informationPacketsGroupBox.Controls.Add(this.informationPacketsLowPanel);
            this.informationPacketsGroupBox.Controls.Add(this.informationPacketsMediumPanel);
            this.informationPacketsGroupBox.Controls.Add(this.informationPacketsHighPanel);
            this.informationPacketsGroupBox.Location = new Point(6, 245);
            this.informationPacketsGroupBox.Name = "informationPacketsGroupBox";
            this.informationPacketsGroupBox.Size = new Size(376, 118);
            this.informationPacketsGroupBox.TabIndex = 0;
            this.informationPacketsGroupBox.TabStop = false;
            this.informationPacketsGroupBox.Text = "Pacotes Perdidos";
            // 
            // informationPacketsStoppedPanel
            // 
            this.informationPacketsStoppedPanel.Controls.Add(this.informationPacketsStoppedLabel);
            this.informationPacketsStoppedPanel.Controls.Add(this.informationPacketsStoppedPictureBox);
            this.informationPacketsStoppedPanel.Location = new Point(6, 84);
            this.informationPacketsStoppedPanel.Name = "informationPacketsStoppedPanel";
            this.informationPacketsStoppedPanel.Size = new Size(300, 22);
            this.informationPacketsStoppedPanel.TabIndex = 0;
            // 
            // informationPacketsStoppedLabel
            // 
            this.informationPacketsStoppedLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.informationPacketsStoppedLabel.Location = new Point(25, 3);
            this.informationPacketsStoppedLabel.Name = "informationPacketsStoppedLabel";
            this.informationPacketsStoppedLabel.Size = new Size(264, 16);
            this.informationPacketsStoppedLabel.TabIndex = 0;
            this.informationPacketsStoppedLabel.Text = "Parado";
            this.informationPacketsStoppedLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // informationPacketsStoppedPictureBox
            // 
            this.informationPacketsStoppedPictureBox.Location = new Point(3, 3);
            this.informationPacketsStoppedPictureBox.Name = "informationPacketsStoppedPictureBox";
            this.informationPacketsStoppedPictureBox.Size = new Size(16, 16);
            this.informationPacketsStoppedPictureBox.TabIndex = 0;
            this.informationPacketsStoppedPictureBox.TabStop = false;
            // 
            // informationPacketsLowPanel
            // 
            this.informationPacketsLowPanel.Controls.Add(this.informationPacketsLowLabel);
            this.informationPacketsLowPanel.Controls.Add(this.informationPacketsLowPictureBox);
            this.informationPacketsLowPanel.Location = new Point(6, 21);
            this.informationPacketsLowPanel.Name = "informationPacketsLowPanel";
            this.informationPacketsLowPanel.Size = new Size(300, 22);
            this.informationPacketsLowPanel.TabIndex = 0;
            // 
            // informationPacketsLowLabel
            // 
            this.informationPacketsLowLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.informationPacketsLowLabel.Location = new Point(25, 3);
            this.informationPacketsLowLabel.Name = "informationPacketsLowLabel";
            this.informationPacketsLowLabel.Size = new Size(264, 16);
            this.informationPacketsLowLabel.TabIndex = 0;
            this.informationPacketsLowLabel.Text = "De 0% até 5% de pacotes perdidos";
            this.informationPacketsLowLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // informationPacketsLowPictureBox
            // 
            this.informationPacketsLowPictureBox.Location = new Point(3, 3);
            this.informationPacketsLowPictureBox.Name = "informationPacketsLowPictureBox";
            this.informationPacketsLowPictureBox.Size = new Size(16, 16);
            this.informationPacketsLowPictureBox.TabIndex = 0;
            this.informationPacketsLowPictureBox.TabStop = false;
            // 
            // informationPacketsMediumPanel
            // 
            this.informationPacketsMediumPanel.Controls.Add(this.informationPacketsMediumLabel);
            this.informationPacketsMediumPanel.Controls.Add(this.informationPacketsMediumPictureBox);
            this.informationPacketsMediumPanel.Location = new Point(6, 42);
            this.informationPacketsMediumPanel.Name = "informationPacketsMediumPanel";
            this.informationPacketsMediumPanel.Size = new Size(300, 22);
            this.informationPacketsMediumPanel.TabIndex = 0;
            // 
            // informationPacketsMediumLabel
            // 
            this.informationPacketsMediumLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.informationPacketsMediumLabel.Location = new Point(25, 3);
            this.informationPacketsMediumLabel.Name = "informationPacketsMediumLabel";
            this.informationPacketsMediumLabel.Size = new Size(264, 16);
            this.informationPacketsMediumLabel.TabIndex = 0;
            this.informationPacketsMediumLabel.Text = "Entre 5% e 15% de pacotes perdidos";
            this.informationPacketsMediumLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // informationPacketsMediumPictureBox
            // 
            this.informationPacketsMediumPictureBox.Location = new Point(3, 3);
            this.informationPacketsMediumPictureBox.Name = "informationPacketsMediumPictureBox";
            this.informationPacketsMediumPictureBox.Size = new Size(16, 16);
            this.informationPacketsMediumPictureBox.TabIndex = 0;
            this.informationPacketsMediumPictureBox.TabStop = false;
            // 
            // informationPacketsHighPanel
            // 
            this.informationPacketsHighPanel.Controls.Add(this.informationPacketsHighLabel);
            this.informationPacketsHighPanel.Controls.Add(this.informationPacketsHighPictureBox);
            this.informationPacketsHighPanel.Location = new Point(6, 63);
            this.informationPacketsHighPanel.Name = "informationPacketsHighPanel";
            this.informationPacketsHighPanel.Size = new Size(300, 22);
            this.informationPacketsHighPanel.TabIndex = 0;
            // 
            // informationPacketsHighLabel
            // 
            this.informationPacketsHighLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.informationPacketsHighLabel.Location = new Point(25, 3);
            this.informationPacketsHighLabel.Name = "informationPacketsHighLabel";
            this.informationPacketsHighLabel.Size = new Size(264, 16);
            this.informationPacketsHighLabel.TabIndex = 0;
            this.informationPacketsHighLabel.Text = "Superior a 15% de pacotes perdidos";
            this.informationPacketsHighLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // informationPacketsHighPictureBox
            // 
            this.informationPacketsHighPictureBox.Location = new Point(3, 3);
            this.informationPacketsHighPictureBox.Name = "informationPacketsHighPictureBox";
            this.informationPacketsHighPictureBox.Size = new Size(16, 16);
            this.informationPacketsHighPictureBox.TabIndex = 0;
            this.informationPacketsHighPictureBox.TabStop = false;
            // 
            // informationStatusGroupBox
            // 
            this.informationStatusGroupBox.Controls.Add(this.informationStatusConnectedPanel);
            this.informationStatusGroupBox.Controls.Add(this.informationStatusDisconnectedPanel);
            this.informationStatusGroupBox.Controls.Add(this.informationStatusStoppedPanel);
            this.informationStatusGroupBox.Location = new Point(6, 21);
            this.informationStatusGroupBox.Name = "informationStatusGroupBox";
            this.informationStatusGroupBox.Size = new Size(376, 94);
            this.informationStatusGroupBox.TabIndex = 0;
            this.informationStatusGroupBox.TabStop = false;
            this.informationStatusGroupBox.Text = "Status da conexão";
            // 
            // informationStatusConnectedPanel
            // 
            this.informationStatusConnectedPanel.Controls.Add(this.informationStatusConnectedLabel);
            this.informationStatusConnectedPanel.Controls.Add(this.informationStatusConnectedPictureBox);
            this.informationStatusConnectedPanel.Location = new Point(6, 21);
            this.informationStatusConnectedPanel.Name = "informationStatusConnectedPanel";
            this.informationStatusConnectedPanel.Size = new Size(300, 22);
            this.informationStatusConnectedPanel.TabIndex = 0;
            // 
            // informationStatusConnectedLabel
            // 
            this.informationStatusConnectedLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.informationStatusConnectedLabel.Location = new Point(25, 3);
            this.informationStatusConnectedLabel.Name = "informationStatusConnectedLabel";
            this.informationStatusConnectedLabel.Size = new Size(264, 16);
            this.informationStatusConnectedLabel.TabIndex = 0;
            this.informationStatusConnectedLabel.Text = "Conectado";
            this.informationStatusConnectedLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // informationStatusConnectedPictureBox
            // 
            this.informationStatusConnectedPictureBox.Location = new Point(3, 3);
            this.informationStatusConnectedPictureBox.Name = "informationStatusConnectedPictureBox";
            this.informationStatusConnectedPictureBox.Size = new Size(16, 16);
            this.informationStatusConnectedPictureBox.TabIndex = 0;
            this.informationStatusConnectedPictureBox.TabStop = false;
            // 
            // informationStatusDisconnectedPanel
            // 
            this.informationStatusDisconnectedPanel.Controls.Add(this.informationStatusDisconnectedLabel);
            this.informationStatusDisconnectedPanel.Controls.Add(this.informationStatusDisconnectedPictureBox);
            this.informationStatusDisconnectedPanel.Location = new Point(6, 42);
            this.informationStatusDisconnectedPanel.Name = "informationStatusDisconnectedPanel";
            this.informationStatusDisconnectedPanel.Size = new Size(300, 22);
            this.informationStatusDisconnectedPanel.TabIndex = 0;
            // 
            // informationStatusDisconnectedLabel
            // 
            this.informationStatusDisconnectedLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.informationStatusDisconnectedLabel.Location = new Point(25, 3);
            this.informationStatusDisconnectedLabel.Name = "informationStatusDisconnectedLabel";
            this.informationStatusDisconnectedLabel.Size = new Size(264, 16);
            this.informationStatusDisconnectedLabel.TabIndex = 0;
            this.informationStatusDisconnectedLabel.Text = "Sem conexão";
            this.informationStatusDisconnectedLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // informationStatusDisconnectedPictureBox
            // 
            this.informationStatusDisconnectedPictureBox.Location = new Point(3, 3);
            this.informationStatusDisconnectedPictureBox.Name = "informationStatusDisconnectedPictureBox";
            this.informationStatusDisconnectedPictureBox.Size = new Size(16, 16);
            this.informationStatusDisconnectedPictureBox.TabIndex = 0;
            this.informationStatusDisconnectedPictureBox.TabStop = false;
            // 
            // informationStatusStoppedPanel
            // 
            this.informationStatusStoppedPanel.Controls.Add(this.informationStatusStoppedLabel);
            this.informationStatusStoppedPanel.Controls.Add(this.informationStatusStoppedPictureBox);
            this.informationStatusStoppedPanel.Location = new Point(6, 63);
            this.informationStatusStoppedPanel.Name = "informationStatusStoppedPanel";
            this.informationStatusStoppedPanel.Size = new Size(300, 22);
            this.informationStatusStoppedPanel.TabIndex = 0;
            // 
            // informationStatusStoppedLabel
            // 
            this.informationStatusStoppedLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.informationStatusStoppedLabel.Location = new Point(25, 3);
            this.informationStatusStoppedLabel.Name = "informationStatusStoppedLabel";
            this.informationStatusStoppedLabel.Size = new Size(264, 16);
            this.informationStatusStoppedLabel.TabIndex = 0;
            this.informationStatusStoppedLabel.Text = "Parado";
            this.informationStatusStoppedLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // informationStatusStoppedPictureBox
            // 
            this.informationStatusStoppedPictureBox.Location = new Point(3, 3);
            this.informationStatusStoppedPictureBox.Name = "informationStatusStoppedPictureBox";
            this.informationStatusStoppedPictureBox.Size = new Size(16, 16);
            this.informationStatusStoppedPictureBox.TabIndex = 0;
            this.informationStatusStoppedPictureBox.TabStop = false;
            // 
            // informationLatencyGroupBox
            // 
            this.informationLatencyGroupBox.Controls.Add(this.informationLatencyStoppedPanel);
            this.informationLatencyGroupBox.Controls.Add(this.informationLatencyLowPanel);
            this.informationLatencyGroupBox.Controls.Add(this.informationLatencyMediumPanel);
            this.informationLatencyGroupBox.Controls.Add(this.informationLatencyHighPanel);
            this.informationLatencyGroupBox.Location = new Point(6, 121);
            this.informationLatencyGroupBox.Name = "informationLatencyGroupBox";
            this.informationLatencyGroupBox.Size = new Size(376, 118);
            this.informationLatencyGroupBox.TabIndex = 0;
            this.informationLatencyGroupBox.TabStop = false;
            this.informationLatencyGroupBox.Text = "Latência";
            // 
            // informationLatencyStoppedPanel
            // 
            this.informationLatencyStoppedPanel.Controls.Add(this.informationLatencyStoppedLabel);
            this.informationLatencyStoppedPanel.Controls.Add(this.informationLatencyStoppedPictureBox);
            this.informationLatencyStoppedPanel.Location = new Point(6, 84);
            this.informationLatencyStoppedPanel.Name = "informationLatencyStoppedPanel";
            this.informationLatencyStoppedPanel.Size = new Size(300, 22);
            this.informationLatencyStoppedPanel.TabIndex = 0;
            // 
            // informationLatencyStoppedLabel
            // 
            this.informationLatencyStoppedLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.informationLatencyStoppedLabel.Location = new Point(25, 3);
            this.informationLatencyStoppedLabel.Name = "informationLatencyStoppedLabel";
            this.informationLatencyStoppedLabel.Size = new Size(264, 16);
            this.informationLatencyStoppedLabel.TabIndex = 0;
            this.informationLatencyStoppedLabel.Text = "Parado";
            this.informationLatencyStoppedLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // informationLatencyStoppedPictureBox
            // 
            this.informationLatencyStoppedPictureBox.Location = new Point(3, 3);
            this.informationLatencyStoppedPictureBox.Name = "informationLatencyStoppedPictureBox";
            this.informationLatencyStoppedPictureBox.Size = new Size(16, 16);
            this.informationLatencyStoppedPictureBox.TabIndex = 0;
            this.informationLatencyStoppedPictureBox.TabStop = false;
            // 
            // informationLatencyLowPanel
            // 
            this.informationLatencyLowPanel.Controls.Add(this.informationLatencyLowLabel);
            this.informationLatencyLowPanel.Controls.Add(this.informationLatencyLowPictureBox);
            this.informationLatencyLowPanel.Location = new Point(6, 21);
            this.informationLatencyLowPanel.Name = "informationLatencyLowPanel";
            this.informationLatencyLowPanel.Size = new Size(300, 22);
            this.informationLatencyLowPanel.TabIndex = 0;
            // 
            // informationLatencyLowLabel
            // 
            this.informationLatencyLowLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.informationLatencyLowLabel.Location = new Point(25, 3);
            this.informationLatencyLowLabel.Name = "informationLatencyLowLabel";
            this.informationLatencyLowLabel.Size = new Size(264, 16);
            this.informationLatencyLowLabel.TabIndex = 0;
            this.informationLatencyLowLabel.Text = "Menor ou igual a 250 ms";
            this.informationLatencyLowLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // informationLatencyLowPictureBox
            // 
            this.informationLatencyLowPictureBox.Location = new Point(3, 3);
            this.informationLatencyLowPictureBox.Name = "informationLatencyLowPictureBox";
            this.informationLatencyLowPictureBox.Size = new Size(16, 16);
            this.informationLatencyLowPictureBox.TabIndex = 0;
            this.informationLatencyLowPictureBox.TabStop = false;
            // 
            // informationLatencyMediumPanel
            // 
            this.informationLatencyMediumPanel.Controls.Add(this.informationLatencyMediumLabel);
            this.informationLatencyMediumPanel.Controls.Add(this.informationLatencyMediumPictureBox);
            this.informationLatencyMediumPanel.Location = new Point(6, 42);
            this.informationLatencyMediumPanel.Name = "informationLatencyMediumPanel";
            this.informationLatencyMediumPanel.Size = new Size(300, 22);
            this.informationLatencyMediumPanel.TabIndex = 0;
            // 
            // informationLatencyMediumLabel
            // 
            this.informationLatencyMediumLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.informationLatencyMediumLabel.Location = new Point(25, 3);
            this.informationLatencyMediumLabel.Name = "informationLatencyMediumLabel";
            this.informationLatencyMediumLabel.Size = new Size(264, 16);
            this.informationLatencyMediumLabel.TabIndex = 0;
            this.informationLatencyMediumLabel.Text = "Entre 251 ms e 400 ms";
            this.informationLatencyMediumLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // informationLatencyMediumPictureBox
            // 
            this.informationLatencyMediumPictureBox.Location = new Point(3, 3);
            this.informationLatencyMediumPictureBox.Name = "informationLatencyMediumPictureBox";
            this.informationLatencyMediumPictureBox.Size = new Size(16, 16);
            this.informationLatencyMediumPictureBox.TabIndex = 0;
            this.informationLatencyMediumPictureBox.TabStop = false;
            // 
            // informationLatencyHighPanel
            // 
            this.informationLatencyHighPanel.Controls.Add(this.informationLatencyHighLabel);
            this.informationLatencyHighPanel.Controls.Add(this.informationLatencyHighPictureBox);
            this.informationLatencyHighPanel.Location = new Point(6, 63);
            this.informationLatencyHighPanel.Name = "informationLatencyHighPanel";
            this.informationLatencyHighPanel.Size = new Size(300, 22);
            this.informationLatencyHighPanel.TabIndex = 0;
            // 
            // informationLatencyHighLabel
            // 
            this.informationLatencyHighLabel.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left)));
            this.informationLatencyHighLabel.Location = new Point(25, 3);
            this.informationLatencyHighLabel.Name = "informationLatencyHighLabel";
            this.informationLatencyHighLabel.Size = new Size(264, 16);
            this.informationLatencyHighLabel.TabIndex = 0;
            this.informationLatencyHighLabel.Text = "Superior a 400 ms";
            this.informationLatencyHighLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // informationLatencyHighPictureBox
            // 
            this.informationLatencyHighPictureBox.Location = new Point(3, 3);
            this.informationLatencyHighPictureBox.Name = "informationLatencyHighPictureBox";
            this.informationLatencyHighPictureBox.Size = new Size(16, 16);
            this.informationLatencyHighPictureBox.TabIndex = 0;
            this.informationLatencyHighPictureBox.TabStop = false;
            // 
            // statusGroupBox
            // 
            this.statusGroupBox.Controls.Add(this.statusPanel);
            this.statusGroupBox.Controls.Add(this.statusButtonsPanel);
            this.statusGroupBox.Location = new Point(15, 12);
            this.statusGroupBox.Name = "statusGroupBox";
            this.statusGroupBox.Size = new Size(388, 178);
            this.statusGroupBox.TabIndex = 0;
            this.statusGroupBox.TabStop = false;
            this.statusGroupBox.Text = "Status";
            // 
            // saveConfigButton
            // 
            this.saveConfigButton.Enabled = false;
            this.saveConfigButton.Font = new Font("Segoe UI Light", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.saveConfigButton.Location = new Point(641, 753);
            this.saveConfigButton.Name = "saveConfigButton";
            this.saveConfigButton.Size = new Size(75, 23);
            this.saveConfigButton.TabIndex = (41);
            this.saveConfigButton.Text = "Gravar";
            this.saveConfigButton.UseVisualStyleBackColor = true;
            this.saveConfigButton.Click += new EventHandler(this.saveConfigButton_Click);
            // 
            // closeAppButton
            // 
            this.closeAppButton.Font = new Font("Segoe UI Light", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.closeAppButton.Location = new Point(722, 753);
            this.closeAppButton.Name = "closeAppButton";
            this.closeAppButton.Size = new Size(75, 23);
            this.closeAppButton.TabIndex = (42);
            this.closeAppButton.Text = "Fechar";
            this.closeAppButton.UseVisualStyleBackColor = true;
            this.closeAppButton.Click += new EventHandler(this.closeAppButton_Click);
            // 
            // TorteRa
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(814, 800);
            this.Controls.Add(this.closeAppButton);
            this.Controls.Add(this.saveConfigButton);
            this.Controls.Add(this.statusGroupBox);
            this.Controls.Add(this.informationGroupBox);
            this.Controls.Add(this.optionsGroupBox);
            this.Controls.Add(this.historyGroupBoxNational);
            this.Controls.Add(this.historyGroupBoxDominioWeb);
            this.Controls.Add(this.summaryGroupBoxNational);
            this.Controls.Add(this.summaryGroupBoxDominioWeb);
            this.Font = new Font("Segoe UI Light", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TorteRa";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Monitor de Internet";
            this.TopMost = true;
            this.WindowState = FormWindowState.Minimized;
            this.Load += new EventHandler(this.TorteRa_Load);
            this.Resize += new EventHandler(this.TorteRa_Resize);
            this.systemTrayRightMenu.ResumeLayout(false);
            this.statusPacketLossPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusPacketLossPictureBox)).EndInit();
            this.statusAverageLatencyPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusAverageLatencyPictureBox)).EndInit();
            this.statusCurrentLatencyPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusCurrentLatencyPictureBox)).EndInit();
            this.statusConnectionStatusPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusConnectionStatusPictureBox)).EndInit();
            this.statusElapsedTimePanel.ResumeLayout(false);
            this.optionsPanel.ResumeLayout(false);
            this.optionsPanel.PerformLayout();
            this.summaryPanelNational.ResumeLayout(false);
            this.summaryPacketsPanelNational.ResumeLayout(false);
            this.summaryPacketsPanelNational.PerformLayout();
            this.summaryPacketsSentPanelNational.ResumeLayout(false);
            this.summaryPacketsSentPanelNational.PerformLayout();
            this.summaryPacketsLostPanelNational.ResumeLayout(false);
            this.summaryPacketsLostPanelNational.PerformLayout();
            this.summaryPacketsReceivedPanelNational.ResumeLayout(false);
            this.summaryPacketsReceivedPanelNational.PerformLayout();
            this.summaryLatencyPanelNational.ResumeLayout(false);
            this.summaryLatencyPanelNational.PerformLayout();
            this.summaryLatencyAveragePanelNational.ResumeLayout(false);
            this.summaryLatencyAveragePanelNational.PerformLayout();
            this.summaryLatencyMinimumPanelNational.ResumeLayout(false);
            this.summaryLatencyMinimumPanelNational.PerformLayout();
            this.summaryLatencyMaximumPanelNational.ResumeLayout(false);
            this.summaryLatencyMaximumPanelNational.PerformLayout();
            this.summaryPanelDominioWeb.ResumeLayout(false);
            this.summaryPacketsPanelDominioWeb.ResumeLayout(false);
            this.summaryPacketsPanelDominioWeb.PerformLayout();
            this.summaryPacketsSentPanelDominioWeb.ResumeLayout(false);
            this.summaryPacketsSentPanelDominioWeb.PerformLayout();
            this.summaryPacketsLostPanelDominioWeb.ResumeLayout(false);
            this.summaryPacketsLostPanelDominioWeb.PerformLayout();
            this.summaryPacketsReceivedPanelDominioWeb.ResumeLayout(false);
            this.summaryPacketsReceivedPanelDominioWeb.PerformLayout();
            this.summaryLatencyPanelDominioWeb.ResumeLayout(false);
            this.summaryLatencyPanelDominioWeb.PerformLayout();
            this.summaryLatencyAveragePanelDominioWeb.ResumeLayout(false);
            this.summaryLatencyAveragePanelDominioWeb.PerformLayout();
            this.summaryLatencyMinimumPanelDominioWeb.ResumeLayout(false);
            this.summaryLatencyMinimumPanelDominioWeb.PerformLayout();
            this.summaryLatencyMaximumPanelDominioWeb.ResumeLayout(false);
            this.summaryLatencyMaximumPanelDominioWeb.PerformLayout();
            this.statusPanel.ResumeLayout(false);
            this.statusButtonsPanel.ResumeLayout(false);
            this.summaryGroupBoxNational.ResumeLayout(false);
            this.summaryGroupBoxDominioWeb.ResumeLayout(false);
            this.historyGroupBoxNational.ResumeLayout(false);
            this.historyGroupBoxNational.PerformLayout();
            this.historyGroupBoxDominioWeb.ResumeLayout(false);
            this.historyGroupBoxDominioWeb.PerformLayout();
            this.optionsGroupBox.ResumeLayout(false);
            this.optionsGroupBox.PerformLayout();
            this.informationGroupBox.ResumeLayout(false);
            this.informationPacketsGroupBox.ResumeLayout(false);
            this.informationPacketsStoppedPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.informationPacketsStoppedPictureBox)).EndInit();
            this.informationPacketsLowPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.informationPacketsLowPictureBox)).EndInit();
            this.informationPacketsMediumPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.informationPacketsMediumPictureBox)).EndInit();
            this.informationPacketsHighPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.informationPacketsHighPictureBox)).EndInit();
            this.informationStatusGroupBox.ResumeLayout(false);
            this.informationStatusConnectedPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.informationStatusConnectedPictureBox)).EndInit();
            this.informationStatusDisconnectedPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.informationStatusDisconnectedPictureBox)).EndInit();
            this.informationStatusStoppedPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.informationStatusStoppedPictureBox)).EndInit();
            this.informationLatencyGroupBox.ResumeLayout(false);
            this.informationLatencyStoppedPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.informationLatencyStoppedPictureBox)).EndInit();
            this.informationLatencyLowPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.informationLatencyLowPictureBox)).EndInit();
            this.informationLatencyMediumPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.informationLatencyMediumPictureBox)).EndInit();
            this.informationLatencyHighPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.informationLatencyHighPictureBox)).EndInit();
            this.statusGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
