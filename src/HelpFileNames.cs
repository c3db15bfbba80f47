/*
 * Holds fixed help file names as public string constants grouped by tool: PDF manuals in two
 * naming sets, then HTML pages for each tool, screen and wizard step. It has no methods or state.
 * A name becomes a path only when handed to a lookup such as HelpLocator, whose GetHelpPath
 * prefixes the application name and a backslash, while GetHelpPathWithOutApplicationName and
 * GetPDFHelpPath use the name as given. Because these are const fields, their values are copied
 * into each compiled caller, so changing one means rebuilding the dependent assemblies too.
 */
using System.ComponentModel;

namespace AlraLio.Help
{
    /////////////////////////////////////////////////////////////////////////////
    //	HelpFileNames - A class containing the names of the HTML help files.
    // 
    /// <summary>
    /// A class containing the names of the HTML help files.
    /// </summary>
    /////////////////////////////////////////////////////////////////////////////
    public class HelpFileNames
    {
        #region Public Constants

        //
        // The PDF help file names
        // in the Pdf Help install
        //
        public const string PDFHELP_LAUNCHER = "Launcher.pdf";
        /// <summary>
        /// Each PDF name here has a counterpart in the Itx set below for the same tool, so add or
        /// rename manuals in both sets together.
        /// </summary>
        public const string PDFHELP_CONFIG_EDITOR = "ConfigurationEditor.pdf";
        public const string PDFHELP_PRESSTOOL = "PressTool.pdf";
        public const string PDFHELP_REPORTINGTOOL = "ReportingTool.pdf";
        public const string PDFHELP_DBAT = "DBat.pdf";
        public const string PDFHELP_EDITORS = "Editors.pdf";
        public const string PDFHELP_LMCT = "LMCT.pdf";

        // The names for Itx users
        public const string ITX_PDFHELP_LAUNCHER = "Launcher_Help.pdf";
        /// <summary>
        /// These cover the same seven tools as the set above, in the same order, with longer
        /// underscore-separated file names; which set is used is decided outside this class.
        /// </summary>
        public const string ITX_PDFHELP_CONFIG_EDITOR = "System_Config_Tool_Help.pdf";
        public const string ITX_PDFHELP_PRESSTOOL = "Press_Tool_Help.pdf";
        public const string ITX_PDFHELP_REPORTINGTOOL = "Reporting_Tool_Help.pdf";
        public const string ITX_PDFHELP_DBAT = "Database_Admin_Tool_Help.pdf";
        public const string ITX_PDFHELP_EDITORS = "Editors_Help.pdf";
        public const string ITX_PDFHELP_LMCT = "Local_Machine_Config_Tool_Help.pdf";

        //
        // The html Help file names.
        //
        public const string HELP_OVERVIEW = "HelpOverview.htm";

        //
        // PressTool
        //
        public const string PRESS_TOOL_OPTIONS_MAIN = "PTO.htm";

        //
        // DBaT
        //
        public const string DATABASE_ADMIN_HELP_PAGE = "DAT.htm";
		/// <summary>
		/// The auto-archive page sits beside the main DAT.htm page and is told apart by a numbered
		/// suffix rather than a subfolder.
		/// </summary>
		public const string AUTO_ARCHIVE_HELP_PAGE = "DAT_06.htm";

        //
        // Configuration Editor (CT)
        //
        public const string CONFIGURATION_EDITOR_HELP_PAGE = "SCT.htm";

        //
        // Press Editor 
        //
        public const string PRESS_EDITOR_MAIN_HELP_PAGE = "PE.htm";
        /// <summary>
        /// The doubled backslash is a C# escape, so the value is PressEditor\PE_Editor.htm, a path
        /// relative to the help folder; GetHelpPath would turn it into
        /// AppName\PressEditor\PE_Editor.htm.
        /// </summary>
        public const string PRESS_EDITOR_FIRST_HELP_PAGE = "PressEditor\\PE_Editor.htm";
        public const string PRESS_EDITOR_CREATE = "PE_Create.htm";

        //
        // Target Editor
        //
        public const string TARGET_LIBRARY_EDITOR_HELP_PAGE = "TLE.htm";
        public const string TARGET_EDITOR_MAIN_HELP_PAGE = "TE.htm";
        //
        // Project Editor (JobType Editor)
        //
        public const string PROJECT_EDITOR_HELP_PAGE = "JTE.htm";
        /// <summary>
        /// Like the Press Editor first page, this value carries its own subfolder while the main
        /// JTE.htm page above has none, so the two are looked up in different folders.
        /// </summary>
        public const string PROJECT_EDITOR_HELP_FIRST_PAGE = "JobTypeEditor\\JTE_Editor.htm";

        //
        // Colorbar Editor
        //
        public const string COLORBAR_EDITOR_HELP_PAGE = "CBE.htm";
        public const string COLORBAR_EDITOR_FIRST_HELP_PAGE = "ColorBarEditor\\CBE_Editor.htm";
        public const string COLORBAR_CREATE_HELP_PAGE = "CBE_02.htm";

        //
        // PressTool (main Help Page)
        //
        public const string PRESSTOOL_MAIN_HELP_PAGE = "PT.htm";
        //
        //PressTool Screens (PT)
        //
        public const string PRESSTOOL_JOBSETUP_JOBINFO = "PT_ScreenHelp_JobInfo.htm";
        public const string PRESSTOOL_JOBSETUP_PRESSINKS = "PT_ScreenHelp_PressInks.htm";
        public const string PRESSTOOL_JOBSETUP_COLORBARS = "PT_ScreenHelp_ColorBars.htm";
        public const string PRESSTOOL_JOBSETUP_TARGETS = "PT_ScreenHelp_Targets.htm";
        public const string PRESSTOOL_JOBSETUP_SHEETINFO = "PT_ScreenHelp_SheetInfo.htm";
        public const string PRESSTOOL_MANAGE_KEY_HELP = "PT_ScreenHelp_ManageKeys.htm";
        public const string PRESSTOOL_MAKEOK_HELP = "PT_ScreenHelp_MakeOK.htm";
        public const string PRESSTOOL_SCANNED_SHEET = "PT_ScreenHelp_ScannedSheet.htm";

        //Press Tool Dialog (PT_02)
        public const string PRESSTOOL_HANDHELD_CONN_HELP = "PressTool\\PT_Overview_BottomBar04.htm";
        /// <summary>
        /// Only the two bottom-bar pages in this group carry the PressTool subfolder, so moving
        /// help files changes which constants need a folder prefix.
        /// </summary>
        public const string PRESSTOOL_INSTRUMENT_HELP = "PressTool\\PT_Overview_BottomBar05.htm";
        public const string PRESSTOOL_DELTAE_HELP = "PT_Overview_DDA_DeltaE.htm";
        public const string PRESSTOOL_MEASURE_HELP = "PT_Overview_BottomBar_MeasureInfo.htm";
        public const string PRESSTOOL_DENSITY_MEASURE_HELP = "PT_Overview_BottomBar_DensityMeasureInfo.htm";
        public const string PRESSTOOL_CUSTOM_CHART_SELECTION = "PT_CustomChartScan01.htm";
        public const string PRESSTOOL_CUSTOM_CHART_EDITOR = "PT_CustomChartScan02.htm";
        /// <summary>
        /// PTE.htm shares its prefix with the profile target setup pages further down, although it
        /// is listed in the Press Tool dialog group.
        /// </summary>
        public const string PROFILE_CHART_EDITOR = "PTE.htm";
        public const string PRESSTOOL_MISALIGNMENT_WARNING = "PT_ScreenHelp_MeasureWarning.htm";

        //
        // Target Editor (TE)
        //
        public const string PICK_TARGET_HELP_PAGE = "TE_PickTarget.htm";
        /// <summary>
        /// This is listed under Target Editor, yet it points into the ColorBarEditor folder.
        /// </summary>
        public const string INK_PICKER_HELP_PAGE = "ColorBarEditor\\CBE_InkPicker.htm";
        //Anchor for Einstein Dynamic Links to target editor help pages
        public const string TARGET_NAME_HELP_PAGE = "TE_PickTarget_Target.htm";
        /// <summary>
        /// The four editor pages that follow all live in the TarTolEditor subfolder and differ only
        /// in the target kind named in the file.
        /// </summary>
        public const string EDIT_INK_TARGET_HELP_PAGE = "TarTolEditor\\TE_Editor_Ink.htm";
        public const string EDIT_PAPER_TARGET_HELP_PAGE = "TarTolEditor\\TE_Editor_Paper.htm";
        public const string EDIT_OVERPRINT_TARGET_HELP_PAGE = "TarTolEditor\\TE_Editor_Overprint.htm";
        public const string EDIT_GRAYBALANCE_TARG_HELP_PAGE = "TarTolEditor\\TE_Editor_GrayBalance.htm";
        //Anchor for Einstein support population of target library.
        public const string INK_SELECTION_TARG_HELP_PAGE = "TE_PickTarget_InkSelection.htm";

        // Profile Target Page
        public const string PROFILE_TARG_SETUP_HELP_PAGE = "PTE_TargetSetup1.htm";
        public const string PROFILE_CHART_SETUP2_HELP_PAGE = "PTE_TargetSetup2.htm";

        //
        // Project Editor (JTE)
        //
        public const string PAPER_PICKER_HELP_PAGE = "JTE_Editor_PaperPicker.htm";
        public const string PROFILE_SETTINGS_HELP_PAGE = "JobTypeEditor\\JTE_Editor_Profile_Settings.htm";
        public const string PROFILE_ADVANCED_HELP_PAGE = "JobTypeEditor\\JTE_Editor_Profile_Advanced.htm";
        public const string PROFILE_CHART_HELP_PAGE = "JobTypeEditor\\JTE_Editor_Profile_Target.htm";

        //
        // Juggling II (LMCT)
        //
        public const string LOCAL_MACH_CONF_HELP_PAGE = "LocalMachineConfigurationTool\\LMCT.htm";

        //
        // Reporting Tool
        //
        public const string REPORTING_TOOL_HELP_PAGE = "RT.htm";
        /// <summary>
        /// This has the same file name, RT.htm, as the line above but sits under the ReportingTool
        /// subfolder, so the two constants resolve to different files.
        /// </summary>
        public const string REPORTING_JOB_CHOOSER_HELP_PAGE = "ReportingTool\\RT.htm";
        public const string REPORTING_TOOL_OPTIONS_HELP_PAGE = "ReportingTool\\RT_Options.htm";

        //
        // Spot Measure
        //
        public const string SPOT_MEASUREMENT_DIALOG_HELP_PAGE = "SpotMeasurement\\SpotMeasurement.htm";

        //
        // Manage Profiles Wizards Help Page
        //
        public const string EDITOR_WIZARD_PROJECT_TEMPLATE = "JTE_Wizard_01.htm";
        /// <summary>
        /// The wizard pages are numbered 01 to 06 in the same order as these constants, from the
        /// project template step to the finished step.
        /// </summary>
        public const string EDITOR_WIZARD_PRESS = "JTE_Wizard_02.htm";
        public const string EDITOR_WIZARD_PAPER = "JTE_Wizard_03.htm";
        public const string EDITOR_WIZARD_SELECT_INKS = "JTE_Wizard_04.htm";
        public const string EDITOR_WIZARD_COLORBAR = "JTE_Wizard_05.htm";
        public const string EDITOR_WIZARD_FINISHED = "JTE_Wizard_06.htm";

        #endregion
    }
}
