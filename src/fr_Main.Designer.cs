namespace PhoenixCards.GUI
{
    partial class fr_Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PhoenixCards.GUI.fr_Main));
            this.ms_Menu = new System.Windows.Forms.MenuStrip();
            this.tsMenu_Fichier = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Today = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Debt = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_Separator = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_Recherche = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DeepSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_File1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_Save = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_SaveNQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_File2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_Modification = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Supprimer = new System.Windows.Forms.ToolStripMenuItem();
            this.tssFile_3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_Previous = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Quit = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Format = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_AddDate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_AddSeparator = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_AddAge = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Manage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_AddDoctor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_AddHonoraire = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_AddReput = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_AddTypeDrug = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_AddDrug = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_AddPatient = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_ManagePresc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_ManagePatient = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_Manager1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_ModDoctor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_ModHonoraire = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_ModReput = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_ModTypeDrug = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_ModDrug = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_ModPatient = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_Manager2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_DelDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_DelMutuelle = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_DelReput = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_DelTypeDrug = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_DelDrug = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Aide = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_About = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Debug = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_SeekDoctor = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Reputation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_Honoraire = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_Debug1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_AddPic = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_ViewPic = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_Debug2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_NewPatientSeeker = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_NewDoctorSeeker = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_Debug3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_TypeMedicamentSeeker = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_MutuelleSeeker = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_ReputationSeeker = new System.Windows.Forms.ToolStripMenuItem();
            this.tsMenu_DrugSeeker = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_Debug4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsMenu_LongTextEditor = new System.Windows.Forms.ToolStripMenuItem();
            this.ss_Status = new System.Windows.Forms.StatusStrip();
            this.tspb_ProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.tssl_HasRdv = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssl_Name = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssl_Age = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssl_Updated = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssl_Debt = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssddb_MissedMeeting = new System.Windows.Forms.ToolStripDropDownButton();
            this.tssm_Unpayed = new System.Windows.Forms.ToolStripMenuItem();
            this.tssm_Uncame = new System.Windows.Forms.ToolStripMenuItem();
            this.tc_General = new System.Windows.Forms.TabControl();
            this.tab_FicheMed = new System.Windows.Forms.TabPage();
            this.tb_FicheMed = new System.Windows.Forms.RichTextBox();
            this.tab_Prescription = new System.Windows.Forms.TabPage();
            this.tlp_GeneralPresc = new System.Windows.Forms.TableLayoutPanel();
            this.dgv_Prescription = new System.Windows.Forms.DataGridView();
            this.cms_DgvMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_ModifyPrescription = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DelPrescription = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_AddPrescription = new System.Windows.Forms.Button();
            this.tab_Pics = new System.Windows.Forms.TabPage();
            this.lbl_WaitMessage = new System.Windows.Forms.Label();
            this.tlp_GeneralPics = new System.Windows.Forms.TableLayoutPanel();
            this.pb_Picture = new System.Windows.Forms.PictureBox();
            this.tlp_MenuRmq = new System.Windows.Forms.TableLayoutPanel();
            this.tb_Remarks = new System.Windows.Forms.TextBox();
            this.btn_PicModify = new System.Windows.Forms.Button();
            this.btn_PicDel = new System.Windows.Forms.Button();
            this.btn_PicAdd = new System.Windows.Forms.Button();
            this.lv_Thumb = new System.Windows.Forms.ListView();
            this.il_ThumbList = new System.Windows.Forms.ImageList(this.components);
            this.tsc_Container = new System.Windows.Forms.ToolStripContainer();
            this.cms_MenuBar = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsMenu_SeekCancel = new System.Windows.Forms.ToolStripMenuItem();
            this.ts_Menu = new System.Windows.Forms.ToolStrip();
            this.tssb_Seek = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmi_SeekPatient = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DeepSeek = new System.Windows.Forms.ToolStripMenuItem();
            this.tsb_Save = new System.Windows.Forms.ToolStripButton();
            this.tsb_Cancel = new System.Windows.Forms.ToolStripButton();
            this.tsb_SaveNQuit = new System.Windows.Forms.ToolStripButton();
            this.tsb_Today = new System.Windows.Forms.ToolStripButton();
            this.tsb_Debt = new System.Windows.Forms.ToolStripButton();
            this.tss_Sep1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_ManagePresc = new System.Windows.Forms.ToolStripButton();
            this.tsb_Doctor = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmi_AddDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_ModDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DelDoc = new System.Windows.Forms.ToolStripMenuItem();
            this.tsb_Patient = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmi_AddPatient = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_ModPatient = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_ManagePatient = new System.Windows.Forms.ToolStripMenuItem();
            this.tsb_Reputation = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmi_AddReput = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_ModReput = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DelReput = new System.Windows.Forms.ToolStripMenuItem();
            this.tsb_TypeDrug = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmi_AddDrugType = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_ModDrugType = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DelDrugType = new System.Windows.Forms.ToolStripMenuItem();
            this.tsb_Drug = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmi_AddDrug = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_ModDrug = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DelDrug = new System.Windows.Forms.ToolStripMenuItem();
            this.tsb_Mutuelle = new System.Windows.Forms.ToolStripSplitButton();
            this.tsmi_AddMut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_ModMut = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DelMut = new System.Windows.Forms.ToolStripMenuItem();
            this.tss_Sep2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_Separator = new System.Windows.Forms.ToolStripButton();
            this.tsb_Date = new System.Windows.Forms.ToolStripButton();
            this.tsb_AddAge = new System.Windows.Forms.ToolStripButton();
            this.ofd_PicturesSelection = new System.Windows.Forms.OpenFileDialog();
            this.ms_Menu.SuspendLayout();
            this.ss_Status.SuspendLayout();
            this.tc_General.SuspendLayout();
            this.tab_FicheMed.SuspendLayout();
            this.tab_Prescription.SuspendLayout();
            this.tlp_GeneralPresc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Prescription)).BeginInit();
            this.cms_DgvMenu.SuspendLayout();
            this.tab_Pics.SuspendLayout();
            this.tlp_GeneralPics.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Picture)).BeginInit();
            this.tlp_MenuRmq.SuspendLayout();
            this.tsc_Container.ContentPanel.SuspendLayout();
            this.tsc_Container.TopToolStripPanel.SuspendLayout();
            this.tsc_Container.SuspendLayout();
            this.cms_MenuBar.SuspendLayout();
            this.ts_Menu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ms_Menu
            // 
            this.ms_Menu.Dock = System.Windows.Forms.DockStyle.None;
            this.ms_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Fichier,
            this.tsMenu_Format,
            this.tsMenu_Manage,
            this.tsMenu_Aide,
            this.tsMenu_Debug});
            this.ms_Menu.Location = new System.Drawing.Point(0, 32);
            this.ms_Menu.Name = "ms_Menu";
            this.ms_Menu.Size = new System.Drawing.Size(256, 24);
            this.ms_Menu.TabIndex = 0;
            this.ms_Menu.Text = "menuStrip1";
            this.ms_Menu.Visible = false;
            // 
            // tsMenu_Fichier
            // 
            this.tsMenu_Fichier.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Today,
            this.tsMenu_Debt,
            this.tss_Separator,
            this.tsMenu_Recherche,
            this.tsmi_DeepSearch,
            this.tss_File1,
            this.tsMenu_Save,
            this.tsMenu_SaveNQuit,
            this.tss_File2,
            this.tsMenu_Modification,
            this.tsMenu_Supprimer,
            this.tssFile_3,
            this.tsMenu_Previous,
            this.tsMenu_Quit});
            this.tsMenu_Fichier.Name = "tsMenu_Fichier";
            this.tsMenu_Fichier.Size = new System.Drawing.Size(50, 20);
            this.tsMenu_Fichier.Text = "&Fichier";
            // 
            // tsMenu_Today
            // 
            this.tsMenu_Today.Name = "tsMenu_Today";
            this.tsMenu_Today.Size = new System.Drawing.Size(256, 22);
            this.tsMenu_Today.Text = "&Gérer les rendez-vous d\'aujourd\'hui...";
            this.tsMenu_Today.Visible = false;
            this.tsMenu_Today.Click += new System.EventHandler(this.MenuClick_ManageToday);
            // 
            // tsMenu_Debt
            // 
            this.tsMenu_Debt.Name = "tsMenu_Debt";
            this.tsMenu_Debt.Size = new System.Drawing.Size(256, 22);
            this.tsMenu_Debt.Text = "Gérer la &dette...";
            this.tsMenu_Debt.Visible = false;
            this.tsMenu_Debt.Click += new System.EventHandler(this.Click_Debt);
            // 
            // tss_Separator
            // 
            this.tss_Separator.Name = "tss_Separator";
            this.tss_Separator.Size = new System.Drawing.Size(253, 6);
            this.tss_Separator.Visible = false;
            // 
            // tsMenu_Recherche
            // 
            this.tsMenu_Recherche.Name = "tsMenu_Recherche";
            this.tsMenu_Recherche.Size = new System.Drawing.Size(256, 22);
            this.tsMenu_Recherche.Text = "&Recherche de patient...";
            this.tsMenu_Recherche.Click += new System.EventHandler(this.MenuClick_SeekPatient);
            // 
            // tsmi_DeepSearch
            // 
            this.tsmi_DeepSearch.Name = "tsmi_DeepSearch";
            this.tsmi_DeepSearch.Size = new System.Drawing.Size(256, 22);
            this.tsmi_DeepSearch.Text = "Recherche &approfondie...";
            this.tsmi_DeepSearch.Click += new System.EventHandler(this.MenuClick_DeepSeek);
            // 
            // tss_File1
            // 
            this.tss_File1.Name = "tss_File1";
            this.tss_File1.Size = new System.Drawing.Size(253, 6);
            // 
            // tsMenu_Save
            // 
            this.tsMenu_Save.Name = "tsMenu_Save";
            this.tsMenu_Save.Size = new System.Drawing.Size(256, 22);
            this.tsMenu_Save.Text = "E&nregistrer";
            this.tsMenu_Save.Click += new System.EventHandler(this.MenuClick_Save);
            // 
            // tsMenu_SaveNQuit
            // 
            this.tsMenu_SaveNQuit.Name = "tsMenu_SaveNQuit";
            this.tsMenu_SaveNQuit.Size = new System.Drawing.Size(256, 22);
            this.tsMenu_SaveNQuit.Text = "En&registrer et quitter";
            this.tsMenu_SaveNQuit.Click += new System.EventHandler(this.MenuClick_SaveNQuit_Click);
            // 
            // tss_File2
            // 
            this.tss_File2.Name = "tss_File2";
            this.tss_File2.Size = new System.Drawing.Size(253, 6);
            // 
            // tsMenu_Modification
            // 
            this.tsMenu_Modification.Name = "tsMenu_Modification";
            this.tsMenu_Modification.Size = new System.Drawing.Size(256, 22);
            this.tsMenu_Modification.Text = "&Modifier ";
            this.tsMenu_Modification.Click += new System.EventHandler(this.MenuClick_PatMod);
            // 
            // tsMenu_Supprimer
            // 
            this.tsMenu_Supprimer.Name = "tsMenu_Supprimer";
            this.tsMenu_Supprimer.Size = new System.Drawing.Size(256, 22);
            this.tsMenu_Supprimer.Text = "&Supprimer";
            this.tsMenu_Supprimer.Click += new System.EventHandler(this.MenuClick_DelPatient);
            // 
            // tssFile_3
            // 
            this.tssFile_3.Name = "tssFile_3";
            this.tssFile_3.Size = new System.Drawing.Size(253, 6);
            // 
            // tsMenu_Previous
            // 
            this.tsMenu_Previous.Enabled = false;
            this.tsMenu_Previous.Name = "tsMenu_Previous";
            this.tsMenu_Previous.Size = new System.Drawing.Size(256, 22);
            this.tsMenu_Previous.Text = "&Annuler modification";
            this.tsMenu_Previous.Click += new System.EventHandler(this.MenuClick_Previous);
            // 
            // tsMenu_Quit
            // 
            this.tsMenu_Quit.Name = "tsMenu_Quit";
            this.tsMenu_Quit.Size = new System.Drawing.Size(256, 22);
            this.tsMenu_Quit.Text = "&Quitter";
            this.tsMenu_Quit.Click += new System.EventHandler(this.MenuClick_Quit);
            // 
            // tsMenu_Format
            // 
            this.tsMenu_Format.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_AddDate,
            this.tsMenu_AddSeparator,
            this.tsm_AddAge});
            this.tsMenu_Format.Name = "tsMenu_Format";
            this.tsMenu_Format.Size = new System.Drawing.Size(53, 20);
            this.tsMenu_Format.Text = "F&ormat";
            // 
            // tsMenu_AddDate
            // 
            this.tsMenu_AddDate.Name = "tsMenu_AddDate";
            this.tsMenu_AddDate.Size = new System.Drawing.Size(191, 22);
            this.tsMenu_AddDate.Text = "&Ajouter date";
            this.tsMenu_AddDate.Click += new System.EventHandler(this.MenuClick_AddDate);
            // 
            // tsMenu_AddSeparator
            // 
            this.tsMenu_AddSeparator.Name = "tsMenu_AddSeparator";
            this.tsMenu_AddSeparator.Size = new System.Drawing.Size(191, 22);
            this.tsMenu_AddSeparator.Text = "A&jouter un séparateur";
            this.tsMenu_AddSeparator.Click += new System.EventHandler(this.MenuClick_AddSeparator);
            // 
            // tsm_AddAge
            // 
            this.tsm_AddAge.Name = "tsm_AddAge";
            this.tsm_AddAge.Size = new System.Drawing.Size(191, 22);
            this.tsm_AddAge.Text = "Aj&outer l\'age du patient.";
            this.tsm_AddAge.Click += new System.EventHandler(this.MenuClick_AddAge);
            // 
            // tsMenu_Manage
            // 
            this.tsMenu_Manage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_AddDoctor,
            this.tsMenu_AddHonoraire,
            this.tsMenu_AddReput,
            this.tsMenu_AddTypeDrug,
            this.tsMenu_AddDrug,
            this.tsMenu_AddPatient,
            this.toolStripSeparator2,
            this.tsm_ManagePresc,
            this.tsm_ManagePatient,
            this.tss_Manager1,
            this.tsMenu_ModDoctor,
            this.tsMenu_ModHonoraire,
            this.tsMenu_ModReput,
            this.tsMenu_ModTypeDrug,
            this.tsMenu_ModDrug,
            this.tsMenu_ModPatient,
            this.tss_Manager2,
            this.tsMenu_DelDoc,
            this.tsMenu_DelMutuelle,
            this.tsMenu_DelReput,
            this.tsMenu_DelTypeDrug,
            this.tsMenu_DelDrug});
            this.tsMenu_Manage.Name = "tsMenu_Manage";
            this.tsMenu_Manage.Size = new System.Drawing.Size(55, 20);
            this.tsMenu_Manage.Text = "&Gestion";
            // 
            // tsMenu_AddDoctor
            // 
            this.tsMenu_AddDoctor.Name = "tsMenu_AddDoctor";
            this.tsMenu_AddDoctor.Size = new System.Drawing.Size(267, 22);
            this.tsMenu_AddDoctor.Text = "&Ajout d\'un médecin...";
            this.tsMenu_AddDoctor.Click += new System.EventHandler(this.MenuClick_AddDoctor);
            // 
            // tsMenu_AddHonoraire
            // 
            this.tsMenu_AddHonoraire.Name = "tsMenu_AddHonoraire";
            this.tsMenu_AddHonoraire.Size = new System.Drawing.Size(267, 22);
            this.tsMenu_AddHonoraire.Text = "A&jout d\'une mutuelle...";
            this.tsMenu_AddHonoraire.Click += new System.EventHandler(this.MenuClick_AddMutuelle);
            // 
            // tsMenu_AddReput
            // 
            this.tsMenu_AddReput.Name = "tsMenu_AddReput";
            this.tsMenu_AddReput.Size = new System.Drawing.Size(267, 22);
            this.tsMenu_AddReput.Text = "Aj&out d\'une réputation...";
            this.tsMenu_AddReput.Click += new System.EventHandler(this.MenuClick_AddReput);
            // 
            // tsMenu_AddTypeDrug
            // 
            this.tsMenu_AddTypeDrug.Name = "tsMenu_AddTypeDrug";
            this.tsMenu_AddTypeDrug.Size = new System.Drawing.Size(267, 22);
            this.tsMenu_AddTypeDrug.Text = "Ajo&ut d\'un type de médicament...";
            this.tsMenu_AddTypeDrug.Click += new System.EventHandler(this.MenuClick_AddDrugType);
            // 
            // tsMenu_AddDrug
            // 
            this.tsMenu_AddDrug.Name = "tsMenu_AddDrug";
            this.tsMenu_AddDrug.Size = new System.Drawing.Size(267, 22);
            this.tsMenu_AddDrug.Text = "Ajou&t  d\'un médicament...";
            this.tsMenu_AddDrug.Click += new System.EventHandler(this.MenuClick_AddDrug);
            // 
            // tsMenu_AddPatient
            // 
            this.tsMenu_AddPatient.Name = "tsMenu_AddPatient";
            this.tsMenu_AddPatient.Size = new System.Drawing.Size(267, 22);
            this.tsMenu_AddPatient.Text = "Ajout d\'un pati&ent...";
            this.tsMenu_AddPatient.Click += new System.EventHandler(this.MenuClick_AddPatient);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(264, 6);
            // 
            // tsm_ManagePresc
            // 
            this.tsm_ManagePresc.Enabled = false;
            this.tsm_ManagePresc.Name = "tsm_ManagePresc";
            this.tsm_ManagePresc.Size = new System.Drawing.Size(267, 22);
            this.tsm_ManagePresc.Text = "Gérer les &prescriptions...";
            this.tsm_ManagePresc.Click += new System.EventHandler(this.MenuClick_ManagePrescriptions);
            // 
            // tsm_ManagePatient
            // 
            this.tsm_ManagePatient.Name = "tsm_ManagePatient";
            this.tsm_ManagePatient.Size = new System.Drawing.Size(267, 22);
            this.tsm_ManagePatient.Text = "&Gérer les patients incomplets...";
            this.tsm_ManagePatient.Click += new System.EventHandler(this.MenuClick_ManagePatients);
            // 
            // tss_Manager1
            // 
            this.tss_Manager1.Name = "tss_Manager1";
            this.tss_Manager1.Size = new System.Drawing.Size(264, 6);
            // 
            // tsMenu_ModDoctor
            // 
            this.tsMenu_ModDoctor.Name = "tsMenu_ModDoctor";
            this.tsMenu_ModDoctor.Size = new System.Drawing.Size(267, 22);
            this.tsMenu_ModDoctor.Text = "&Modification d\'un médecin...";
            this.tsMenu_ModDoctor.Click += new System.EventHandler(this.MenuClick_ModDoctor);
            // 
            // tsMenu_ModHonoraire
            // 
            this.tsMenu_ModHonoraire.Name = "tsMenu_ModHonoraire";
            this.tsMenu_ModHonoraire.Size = new System.Drawing.Size(267, 22);
            this.tsMenu_ModHonoraire.Text = "Mo&dification d\'une mutuelle...";
            this.tsMenu_ModHonoraire.Click += new System.EventHandler(this.MenuClick_ModMutuelle);
            // 
            // tsMenu_ModReput
            // 
            this.tsMenu_ModReput.Name = "tsMenu_ModReput";
            this.tsMenu_ModReput.Size = new System.Drawing.Size(267, 22);
            this.tsMenu_ModReput.Text = "Mod&ification d\'une réputation...";
            this.tsMenu_ModReput.Click += new System.EventHandler(this.MenuClick_ModReput);
            // 
            // tsMenu_ModTypeDrug
            // 
            this.tsMenu_ModTypeDrug.Name = "tsMenu_ModTypeDrug";
            this.tsMenu_ModTypeDrug.Size = new System.Drawing.Size(267, 22);
            this.tsMenu_ModTypeDrug.Text = "Modi&fication d\'un type de médicament...";
            this.tsMenu_ModTypeDrug.Click += new System.EventHandler(this.MenuClick_ModDrugType);
            // 
            // tsMenu_ModDrug
            // 
            this.tsMenu_ModDrug.Name = "tsMenu_ModDrug";
            this.tsMenu_ModDrug.Size = new System.Drawing.Size(267, 22);
            this.tsMenu_ModDrug.Text = "Modifi&cation d\'un médicament...";
            this.tsMenu_ModDrug.Click += new System.EventHandler(this.MenuClick_ModDrug);
            // 
            // tsMenu_ModPatient
            // 
            this.tsMenu_ModPatient.Name = "tsMenu_ModPatient";
            this.tsMenu_ModPatient.Size = new System.Drawing.Size(267, 22);
            this.tsMenu_ModPatient.Text = "Modifica&tion d\'un patient...";
            this.tsMenu_ModPatient.Click += new System.EventHandler(this.MenuClick_ModAPatient);
            // 
            // tss_Manager2
            // 
            this.tss_Manager2.Name = "tss_Manager2";
            this.tss_Manager2.Size = new System.Drawing.Size(264, 6);
            // 
            // tsMenu_DelDoc
            // 
            this.tsMenu_DelDoc.Name = "tsMenu_DelDoc";
            this.tsMenu_DelDoc.Size = new System.Drawing.Size(267, 22);
            this.tsMenu_DelDoc.Text = "&Suppression d\'un médecin...";
            this.tsMenu_DelDoc.Click += new System.EventHandler(this.MenuClick_DelDoc);
            // 
            // tsMenu_DelMutuelle
            // 
            this.tsMenu_DelMutuelle.Name = "tsMenu_DelMutuelle";
            this.tsMenu_DelMutuelle.Size = new System.Drawing.Size(267, 22);
            this.tsMenu_DelMutuelle.Text = "Su&ppression d\'une mutuelle...";
            this.tsMenu_DelMutuelle.Click += new System.EventHandler(this.MenuClick_DelMutuelle);
            // 
            // tsMenu_DelReput
            // 
            this.tsMenu_DelReput.Name = "tsMenu_DelReput";
            this.tsMenu_DelReput.Size = new System.Drawing.Size(267, 22);
            this.tsMenu_DelReput.Text = "Suppre&ssion d\'une réputation...";
            this.tsMenu_DelReput.Click += new System.EventHandler(this.MenuClick_DelReput);
            // 
            // tsMenu_DelTypeDrug
            // 
            this.tsMenu_DelTypeDrug.Name = "tsMenu_DelTypeDrug";
            this.tsMenu_DelTypeDrug.Size = new System.Drawing.Size(267, 22);
            this.tsMenu_DelTypeDrug.Text = "Suppression d\'un t&ype de médicament...";
            this.tsMenu_DelTypeDrug.Click += new System.EventHandler(this.MenuClick_DelDrugType);
            // 
            // tsMenu_DelDrug
            // 
            this.tsMenu_DelDrug.Name = "tsMenu_DelDrug";
            this.tsMenu_DelDrug.Size = new System.Drawing.Size(267, 22);
            this.tsMenu_DelDrug.Text = "Suppression d\'un médicame&nt...";
            this.tsMenu_DelDrug.Click += new System.EventHandler(this.MenuClick_DelDrug);
            // 
            // tsMenu_Aide
            // 
            this.tsMenu_Aide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_Options,
            this.tsMenu_About});
            this.tsMenu_Aide.Name = "tsMenu_Aide";
            this.tsMenu_Aide.Size = new System.Drawing.Size(40, 20);
            this.tsMenu_Aide.Text = "&Aide";
            // 
            // tsMenu_Options
            // 
            this.tsMenu_Options.Name = "tsMenu_Options";
            this.tsMenu_Options.Size = new System.Drawing.Size(129, 22);
            this.tsMenu_Options.Text = "Options...";
            this.tsMenu_Options.Click += new System.EventHandler(this.MenuClick_Options);
            // 
            // tsMenu_About
            // 
            this.tsMenu_About.Name = "tsMenu_About";
            this.tsMenu_About.Size = new System.Drawing.Size(129, 22);
            this.tsMenu_About.Text = "A propos...";
            this.tsMenu_About.Click += new System.EventHandler(this.MenuClick_APropos);
            // 
            // tsMenu_Debug
            // 
            this.tsMenu_Debug.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_SeekDoctor,
            this.tsMenu_Reputation,
            this.tsMenu_Honoraire,
            this.tss_Debug1,
            this.tsMenu_AddPic,
            this.tsMenu_ViewPic,
            this.tss_Debug2,
            this.tsMenu_NewPatientSeeker,
            this.tsMenu_NewDoctorSeeker,
            this.tss_Debug3,
            this.tsMenu_TypeMedicamentSeeker,
            this.tsMenu_MutuelleSeeker,
            this.tsMenu_ReputationSeeker,
            this.tsMenu_DrugSeeker,
            this.tss_Debug4,
            this.tsMenu_LongTextEditor});
            this.tsMenu_Debug.Name = "tsMenu_Debug";
            this.tsMenu_Debug.Size = new System.Drawing.Size(50, 20);
            this.tsMenu_Debug.Text = "&Debug";
            this.tsMenu_Debug.Visible = false;
            // 
            // tsMenu_SeekDoctor
            // 
            this.tsMenu_SeekDoctor.Name = "tsMenu_SeekDoctor";
            this.tsMenu_SeekDoctor.Size = new System.Drawing.Size(212, 22);
            this.tsMenu_SeekDoctor.Text = "&Recherche Medecin...";
            this.tsMenu_SeekDoctor.Click += new System.EventHandler(this.MenuClick_DoctorSeeking);
            // 
            // tsMenu_Reputation
            // 
            this.tsMenu_Reputation.Name = "tsMenu_Reputation";
            this.tsMenu_Reputation.Size = new System.Drawing.Size(212, 22);
            this.tsMenu_Reputation.Text = "R&eputations...";
            this.tsMenu_Reputation.Click += new System.EventHandler(this.MenuClick_Reputation);
            // 
            // tsMenu_Honoraire
            // 
            this.tsMenu_Honoraire.Name = "tsMenu_Honoraire";
            this.tsMenu_Honoraire.Size = new System.Drawing.Size(212, 22);
            this.tsMenu_Honoraire.Text = "&Honoraires...";
            this.tsMenu_Honoraire.Click += new System.EventHandler(this.MenuClick_Honoraire);
            // 
            // tss_Debug1
            // 
            this.tss_Debug1.Name = "tss_Debug1";
            this.tss_Debug1.Size = new System.Drawing.Size(209, 6);
            // 
            // tsMenu_AddPic
            // 
            this.tsMenu_AddPic.Name = "tsMenu_AddPic";
            this.tsMenu_AddPic.Size = new System.Drawing.Size(212, 22);
            this.tsMenu_AddPic.Text = "&Ajout Photo...";
            this.tsMenu_AddPic.Click += new System.EventHandler(this.MenuClick_Photos);
            // 
            // tsMenu_ViewPic
            // 
            this.tsMenu_ViewPic.Name = "tsMenu_ViewPic";
            this.tsMenu_ViewPic.Size = new System.Drawing.Size(212, 22);
            this.tsMenu_ViewPic.Text = "&Vision Photo...";
            this.tsMenu_ViewPic.Click += new System.EventHandler(this.MenuClick_ViewPicture);
            // 
            // tss_Debug2
            // 
            this.tss_Debug2.Name = "tss_Debug2";
            this.tss_Debug2.Size = new System.Drawing.Size(209, 6);
            // 
            // tsMenu_NewPatientSeeker
            // 
            this.tsMenu_NewPatientSeeker.Name = "tsMenu_NewPatientSeeker";
            this.tsMenu_NewPatientSeeker.Size = new System.Drawing.Size(212, 22);
            this.tsMenu_NewPatientSeeker.Text = "New &PatientSeeker...";
            this.tsMenu_NewPatientSeeker.Click += new System.EventHandler(this.MenuClick_NewPatientSeeker);
            // 
            // tsMenu_NewDoctorSeeker
            // 
            this.tsMenu_NewDoctorSeeker.Name = "tsMenu_NewDoctorSeeker";
            this.tsMenu_NewDoctorSeeker.Size = new System.Drawing.Size(212, 22);
            this.tsMenu_NewDoctorSeeker.Text = "New &DoctorSeeker...";
            this.tsMenu_NewDoctorSeeker.Click += new System.EventHandler(this.MenuClick_NewDoctorSeeker);
            // 
            // tss_Debug3
            // 
            this.tss_Debug3.Name = "tss_Debug3";
            this.tss_Debug3.Size = new System.Drawing.Size(209, 6);
            // 
            // tsMenu_TypeMedicamentSeeker
            // 
            this.tsMenu_TypeMedicamentSeeker.Name = "tsMenu_TypeMedicamentSeeker";
            this.tsMenu_TypeMedicamentSeeker.Size = new System.Drawing.Size(212, 22);
            this.tsMenu_TypeMedicamentSeeker.Text = "New &TypeMedicamentSeeker";
            this.tsMenu_TypeMedicamentSeeker.Click += new System.EventHandler(this.MenuClick_NewTypeDrugSeeker);
            // 
            // tsMenu_MutuelleSeeker
            // 
            this.tsMenu_MutuelleSeeker.Name = "tsMenu_MutuelleSeeker";
            this.tsMenu_MutuelleSeeker.Size = new System.Drawing.Size(212, 22);
            this.tsMenu_MutuelleSeeker.Text = "New &MutuelleSeeker";
            this.tsMenu_MutuelleSeeker.Click += new System.EventHandler(this.MenuClick_NewMutuelle);
            // 
            // tsMenu_ReputationSeeker
            // 
            this.tsMenu_ReputationSeeker.Name = "tsMenu_ReputationSeeker";
            this.tsMenu_ReputationSeeker.Size = new System.Drawing.Size(212, 22);
            this.tsMenu_ReputationSeeker.Text = "New Re&putationSeeker";
            this.tsMenu_ReputationSeeker.Click += new System.EventHandler(this.MenuClick_NewReputation);
            // 
            // tsMenu_DrugSeeker
            // 
            this.tsMenu_DrugSeeker.Name = "tsMenu_DrugSeeker";
            this.tsMenu_DrugSeeker.Size = new System.Drawing.Size(212, 22);
            this.tsMenu_DrugSeeker.Text = "New &DrugSeeker...";
            this.tsMenu_DrugSeeker.Click += new System.EventHandler(this.MenuClick_SeekDrugs);
            // 
            // tss_Debug4
            // 
            this.tss_Debug4.Name = "tss_Debug4";
            this.tss_Debug4.Size = new System.Drawing.Size(209, 6);
            // 
            // tsMenu_LongTextEditor
            // 
            this.tsMenu_LongTextEditor.Name = "tsMenu_LongTextEditor";
            this.tsMenu_LongTextEditor.Size = new System.Drawing.Size(212, 22);
            this.tsMenu_LongTextEditor.Text = "LongTextEditor...";
            this.tsMenu_LongTextEditor.Click += new System.EventHandler(this.MenuClick_LongTextEditor_Click);
            // 
            // ss_Status
            // 
            this.ss_Status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tspb_ProgressBar,
            this.tssl_HasRdv,
            this.tssl_Name,
            this.tssl_Age,
            this.tssl_Updated,
            this.tssl_Debt,
            this.tssddb_MissedMeeting});
            this.ss_Status.Location = new System.Drawing.Point(0, 435);
            this.ss_Status.Name = "ss_Status";
            this.ss_Status.Size = new System.Drawing.Size(642, 22);
            this.ss_Status.TabIndex = 1;
            this.ss_Status.Text = "Status";
            // 
            // tspb_ProgressBar
            // 
            this.tspb_ProgressBar.Name = "tspb_ProgressBar";
            this.tspb_ProgressBar.Size = new System.Drawing.Size(100, 16);
            this.tspb_ProgressBar.Visible = false;
            // 
            // tssl_HasRdv
            // 
            this.tssl_HasRdv.Name = "tssl_HasRdv";
            this.tssl_HasRdv.Size = new System.Drawing.Size(47, 17);
            this.tssl_HasRdv.Text = "Has Rdv";
            this.tssl_HasRdv.Click += new System.EventHandler(this.MenuClick_ManageToday);
            // 
            // tssl_Name
            // 
            this.tssl_Name.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tssl_Name.Name = "tssl_Name";
            this.tssl_Name.Size = new System.Drawing.Size(84, 17);
            this.tssl_Name.Text = "Session fermée";
            this.tssl_Name.Click += new System.EventHandler(this.Click_StatusName);
            // 
            // tssl_Age
            // 
            this.tssl_Age.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tssl_Age.Name = "tssl_Age";
            this.tssl_Age.Size = new System.Drawing.Size(30, 17);
            this.tssl_Age.Text = "Age";
            // 
            // tssl_Updated
            // 
            this.tssl_Updated.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tssl_Updated.Name = "tssl_Updated";
            this.tssl_Updated.Size = new System.Drawing.Size(71, 17);
            this.tssl_Updated.Text = "DernièreMàJ";
            // 
            // tssl_Debt
            // 
            this.tssl_Debt.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.tssl_Debt.Name = "tssl_Debt";
            this.tssl_Debt.Size = new System.Drawing.Size(34, 17);
            this.tssl_Debt.Text = "Debt";
            this.tssl_Debt.Click += new System.EventHandler(this.Click_Debt);
            // 
            // tssddb_MissedMeeting
            // 
            this.tssddb_MissedMeeting.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tssddb_MissedMeeting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssm_Unpayed,
            this.tssm_Uncame});
            this.tssddb_MissedMeeting.Image = ((System.Drawing.Image)(resources.GetObject("tssddb_MissedMeeting.Image")));
            this.tssddb_MissedMeeting.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssddb_MissedMeeting.Name = "tssddb_MissedMeeting";
            this.tssddb_MissedMeeting.Size = new System.Drawing.Size(52, 20);
            this.tssddb_MissedMeeting.Text = "Missed";
            // 
            // tssm_Unpayed
            // 
            this.tssm_Unpayed.Name = "tssm_Unpayed";
            this.tssm_Unpayed.Size = new System.Drawing.Size(212, 22);
            this.tssm_Unpayed.Text = "Rendez-vous non p&ayés...";
            this.tssm_Unpayed.Click += new System.EventHandler(this.Click_MeetingManage);
            // 
            // tssm_Uncame
            // 
            this.tssm_Uncame.Name = "tssm_Uncame";
            this.tssm_Uncame.Size = new System.Drawing.Size(212, 22);
            this.tssm_Uncame.Text = "Rendez-vous  non &prestés...";
            this.tssm_Uncame.Click += new System.EventHandler(this.Click_MeetingManage);
            // 
            // tc_General
            // 
            this.tc_General.Controls.Add(this.tab_FicheMed);
            this.tc_General.Controls.Add(this.tab_Prescription);
            this.tc_General.Controls.Add(this.tab_Pics);
            this.tc_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_General.Location = new System.Drawing.Point(0, 0);
            this.tc_General.Name = "tc_General";
            this.tc_General.SelectedIndex = 0;
            this.tc_General.Size = new System.Drawing.Size(642, 400);
            this.tc_General.TabIndex = 2;
            // 
            // tab_FicheMed
            // 
            this.tab_FicheMed.Controls.Add(this.tb_FicheMed);
            this.tab_FicheMed.Location = new System.Drawing.Point(4, 22);
            this.tab_FicheMed.Name = "tab_FicheMed";
            this.tab_FicheMed.Padding = new System.Windows.Forms.Padding(3);
            this.tab_FicheMed.Size = new System.Drawing.Size(634, 374);
            this.tab_FicheMed.TabIndex = 0;
            this.tab_FicheMed.Text = "Fiche Médicale";
            this.tab_FicheMed.UseVisualStyleBackColor = true;
            // 
            // tb_FicheMed
            // 
            this.tb_FicheMed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_FicheMed.Location = new System.Drawing.Point(3, 3);
            this.tb_FicheMed.Name = "tb_FicheMed";
            this.tb_FicheMed.Size = new System.Drawing.Size(628, 368);
            this.tb_FicheMed.TabIndex = 0;
            this.tb_FicheMed.Text = "";
            this.tb_FicheMed.TextChanged += new System.EventHandler(this.Event_TextChanged);
            // 
            // tab_Prescription
            // 
            this.tab_Prescription.Controls.Add(this.tlp_GeneralPresc);
            this.tab_Prescription.Location = new System.Drawing.Point(4, 22);
            this.tab_Prescription.Name = "tab_Prescription";
            this.tab_Prescription.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Prescription.Size = new System.Drawing.Size(634, 374);
            this.tab_Prescription.TabIndex = 2;
            this.tab_Prescription.Text = "Historique de prescriptions";
            this.tab_Prescription.UseVisualStyleBackColor = true;
            this.tab_Prescription.Enter += new System.EventHandler(this.Event_EnterTab_Prescription);
            // 
            // tlp_GeneralPresc
            // 
            this.tlp_GeneralPresc.ColumnCount = 1;
            this.tlp_GeneralPresc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_GeneralPresc.Controls.Add(this.dgv_Prescription, 0, 0);
            this.tlp_GeneralPresc.Controls.Add(this.btn_AddPrescription, 0, 1);
            this.tlp_GeneralPresc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_GeneralPresc.Location = new System.Drawing.Point(3, 3);
            this.tlp_GeneralPresc.Name = "tlp_GeneralPresc";
            this.tlp_GeneralPresc.RowCount = 2;
            this.tlp_GeneralPresc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_GeneralPresc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlp_GeneralPresc.Size = new System.Drawing.Size(628, 368);
            this.tlp_GeneralPresc.TabIndex = 0;
            // 
            // dgv_Prescription
            // 
            this.dgv_Prescription.AllowUserToAddRows = false;
            this.dgv_Prescription.AllowUserToDeleteRows = false;
            this.dgv_Prescription.AllowUserToResizeRows = false;
            this.dgv_Prescription.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_Prescription.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Prescription.ContextMenuStrip = this.cms_DgvMenu;
            this.dgv_Prescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Prescription.Location = new System.Drawing.Point(3, 3);
            this.dgv_Prescription.MultiSelect = false;
            this.dgv_Prescription.Name = "dgv_Prescription";
            this.dgv_Prescription.ReadOnly = true;
            this.dgv_Prescription.RowHeadersVisible = false;
            this.dgv_Prescription.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv_Prescription.Size = new System.Drawing.Size(622, 328);
            this.dgv_Prescription.TabIndex = 1;
            this.dgv_Prescription.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Event_MouseDown_DataGridView);
            // 
            // cms_DgvMenu
            // 
            this.cms_DgvMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_ModifyPrescription,
            this.tsmi_DelPrescription});
            this.cms_DgvMenu.Name = "cms_DgvMenu";
            this.cms_DgvMenu.Size = new System.Drawing.Size(214, 48);
            this.cms_DgvMenu.Opening += new System.ComponentModel.CancelEventHandler(this.MenuClick_ContextMenu_Opening);
            // 
            // tsmi_ModifyPrescription
            // 
            this.tsmi_ModifyPrescription.Name = "tsmi_ModifyPrescription";
            this.tsmi_ModifyPrescription.Size = new System.Drawing.Size(213, 22);
            this.tsmi_ModifyPrescription.Text = "&Modifier cette prescription...";
            this.tsmi_ModifyPrescription.Click += new System.EventHandler(this.MenuClick_ModifyPrescription);
            // 
            // tsmi_DelPrescription
            // 
            this.tsmi_DelPrescription.Name = "tsmi_DelPrescription";
            this.tsmi_DelPrescription.Size = new System.Drawing.Size(213, 22);
            this.tsmi_DelPrescription.Text = "&Supprimer cette prescription.";
            this.tsmi_DelPrescription.Click += new System.EventHandler(this.MenuClick_DeletePrescription);
            // 
            // btn_AddPrescription
            // 
            this.btn_AddPrescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_AddPrescription.Location = new System.Drawing.Point(3, 337);
            this.btn_AddPrescription.Name = "btn_AddPrescription";
            this.btn_AddPrescription.Size = new System.Drawing.Size(622, 28);
            this.btn_AddPrescription.TabIndex = 2;
            this.btn_AddPrescription.Text = "Ajouter une prescription";
            this.btn_AddPrescription.UseVisualStyleBackColor = true;
            this.btn_AddPrescription.Click += new System.EventHandler(this.Click_AddPrescription);
            // 
            // tab_Pics
            // 
            this.tab_Pics.Controls.Add(this.lbl_WaitMessage);
            this.tab_Pics.Controls.Add(this.tlp_GeneralPics);
            this.tab_Pics.Location = new System.Drawing.Point(4, 22);
            this.tab_Pics.Name = "tab_Pics";
            this.tab_Pics.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Pics.Size = new System.Drawing.Size(634, 374);
            this.tab_Pics.TabIndex = 3;
            this.tab_Pics.Text = "Photos";
            this.tab_Pics.UseVisualStyleBackColor = true;
            // 
            // lbl_WaitMessage
            // 
            this.lbl_WaitMessage.Location = new System.Drawing.Point(163, 254);
            this.lbl_WaitMessage.Name = "lbl_WaitMessage";
            this.lbl_WaitMessage.Size = new System.Drawing.Size(110, 13);
            this.lbl_WaitMessage.TabIndex = 4;
            this.lbl_WaitMessage.Text = "Traitement en cours...";
            this.lbl_WaitMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlp_GeneralPics
            // 
            this.tlp_GeneralPics.ColumnCount = 2;
            this.tlp_GeneralPics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 164F));
            this.tlp_GeneralPics.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_GeneralPics.Controls.Add(this.pb_Picture, 1, 0);
            this.tlp_GeneralPics.Controls.Add(this.tlp_MenuRmq, 1, 1);
            this.tlp_GeneralPics.Controls.Add(this.lv_Thumb, 0, 0);
            this.tlp_GeneralPics.Location = new System.Drawing.Point(8, 6);
            this.tlp_GeneralPics.Name = "tlp_GeneralPics";
            this.tlp_GeneralPics.RowCount = 2;
            this.tlp_GeneralPics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_GeneralPics.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tlp_GeneralPics.Size = new System.Drawing.Size(618, 362);
            this.tlp_GeneralPics.TabIndex = 3;
            // 
            // pb_Picture
            // 
            this.pb_Picture.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pb_Picture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pb_Picture.Location = new System.Drawing.Point(167, 3);
            this.pb_Picture.Name = "pb_Picture";
            this.pb_Picture.Size = new System.Drawing.Size(448, 264);
            this.pb_Picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pb_Picture.TabIndex = 1;
            this.pb_Picture.TabStop = false;
            this.pb_Picture.DoubleClick += new System.EventHandler(this.DoubleClick_PictureBox);
            // 
            // tlp_MenuRmq
            // 
            this.tlp_MenuRmq.ColumnCount = 3;
            this.tlp_MenuRmq.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlp_MenuRmq.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlp_MenuRmq.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tlp_MenuRmq.Controls.Add(this.tb_Remarks, 0, 0);
            this.tlp_MenuRmq.Controls.Add(this.btn_PicModify, 1, 0);
            this.tlp_MenuRmq.Controls.Add(this.btn_PicDel, 1, 1);
            this.tlp_MenuRmq.Controls.Add(this.btn_PicAdd, 2, 0);
            this.tlp_MenuRmq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_MenuRmq.Location = new System.Drawing.Point(164, 270);
            this.tlp_MenuRmq.Margin = new System.Windows.Forms.Padding(0);
            this.tlp_MenuRmq.Name = "tlp_MenuRmq";
            this.tlp_MenuRmq.RowCount = 2;
            this.tlp_MenuRmq.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_MenuRmq.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlp_MenuRmq.Size = new System.Drawing.Size(454, 92);
            this.tlp_MenuRmq.TabIndex = 2;
            // 
            // tb_Remarks
            // 
            this.tb_Remarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_Remarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_Remarks.Location = new System.Drawing.Point(3, 3);
            this.tb_Remarks.Multiline = true;
            this.tb_Remarks.Name = "tb_Remarks";
            this.tb_Remarks.ReadOnly = true;
            this.tlp_MenuRmq.SetRowSpan(this.tb_Remarks, 2);
            this.tb_Remarks.Size = new System.Drawing.Size(248, 86);
            this.tb_Remarks.TabIndex = 3;
            // 
            // btn_PicModify
            // 
            this.btn_PicModify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_PicModify.Enabled = false;
            this.btn_PicModify.Location = new System.Drawing.Point(257, 3);
            this.btn_PicModify.Name = "btn_PicModify";
            this.btn_PicModify.Size = new System.Drawing.Size(94, 40);
            this.btn_PicModify.TabIndex = 4;
            this.btn_PicModify.Text = "Activer Modifier";
            this.btn_PicModify.UseVisualStyleBackColor = true;
            this.btn_PicModify.Click += new System.EventHandler(this.Click_PicModify);
            // 
            // btn_PicDel
            // 
            this.btn_PicDel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_PicDel.Enabled = false;
            this.btn_PicDel.Location = new System.Drawing.Point(257, 49);
            this.btn_PicDel.Name = "btn_PicDel";
            this.btn_PicDel.Size = new System.Drawing.Size(94, 40);
            this.btn_PicDel.TabIndex = 5;
            this.btn_PicDel.Text = "Supprimer";
            this.btn_PicDel.UseVisualStyleBackColor = true;
            this.btn_PicDel.Click += new System.EventHandler(this.Click_PicDel);
            // 
            // btn_PicAdd
            // 
            this.btn_PicAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_PicAdd.Location = new System.Drawing.Point(357, 3);
            this.btn_PicAdd.Name = "btn_PicAdd";
            this.btn_PicAdd.Size = new System.Drawing.Size(94, 40);
            this.btn_PicAdd.TabIndex = 6;
            this.btn_PicAdd.Text = "Ajouter des photos";
            this.btn_PicAdd.UseVisualStyleBackColor = true;
            this.btn_PicAdd.Click += new System.EventHandler(this.Click_PicAdd);
            // 
            // lv_Thumb
            // 
            this.lv_Thumb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lv_Thumb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Thumb.FullRowSelect = true;
            this.lv_Thumb.LabelWrap = false;
            this.lv_Thumb.LargeImageList = this.il_ThumbList;
            this.lv_Thumb.Location = new System.Drawing.Point(3, 3);
            this.lv_Thumb.MultiSelect = false;
            this.lv_Thumb.Name = "lv_Thumb";
            this.tlp_GeneralPics.SetRowSpan(this.lv_Thumb, 2);
            this.lv_Thumb.ShowGroups = false;
            this.lv_Thumb.Size = new System.Drawing.Size(158, 356);
            this.lv_Thumb.SmallImageList = this.il_ThumbList;
            this.lv_Thumb.TabIndex = 3;
            this.lv_Thumb.UseCompatibleStateImageBehavior = false;
            this.lv_Thumb.SelectedIndexChanged += new System.EventHandler(this.Event_ThumbSelectedItemChanged);
            // 
            // il_ThumbList
            // 
            this.il_ThumbList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.il_ThumbList.ImageSize = new System.Drawing.Size(100, 100);
            this.il_ThumbList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tsc_Container
            // 
            this.tsc_Container.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // tsc_Container.BottomToolStripPanel
            // 
            this.tsc_Container.BottomToolStripPanel.Enabled = false;
            this.tsc_Container.BottomToolStripPanelVisible = false;
            // 
            // tsc_Container.ContentPanel
            // 
            this.tsc_Container.ContentPanel.AutoScroll = true;
            this.tsc_Container.ContentPanel.Controls.Add(this.tc_General);
            this.tsc_Container.ContentPanel.Size = new System.Drawing.Size(642, 400);
            // 
            // tsc_Container.LeftToolStripPanel
            // 
            this.tsc_Container.LeftToolStripPanel.Enabled = false;
            this.tsc_Container.LeftToolStripPanelVisible = false;
            this.tsc_Container.Location = new System.Drawing.Point(0, 0);
            this.tsc_Container.Name = "tsc_Container";
            // 
            // tsc_Container.RightToolStripPanel
            // 
            this.tsc_Container.RightToolStripPanel.Enabled = false;
            this.tsc_Container.RightToolStripPanelVisible = false;
            this.tsc_Container.Size = new System.Drawing.Size(642, 432);
            this.tsc_Container.TabIndex = 3;
            this.tsc_Container.Text = "Menu";
            // 
            // tsc_Container.TopToolStripPanel
            // 
            this.tsc_Container.TopToolStripPanel.ContextMenuStrip = this.cms_MenuBar;
            this.tsc_Container.TopToolStripPanel.Controls.Add(this.ts_Menu);
            this.tsc_Container.TopToolStripPanel.Controls.Add(this.ms_Menu);
            // 
            // cms_MenuBar
            // 
            this.cms_MenuBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMenu_SeekCancel});
            this.cms_MenuBar.Name = "cms_MenuBar";
            this.cms_MenuBar.Size = new System.Drawing.Size(154, 26);
            // 
            // tsMenu_SeekCancel
            // 
            this.tsMenu_SeekCancel.Name = "tsMenu_SeekCancel";
            this.tsMenu_SeekCancel.Size = new System.Drawing.Size(153, 22);
            this.tsMenu_SeekCancel.Text = "Menu de gestion";
            this.tsMenu_SeekCancel.Click += new System.EventHandler(this.MenuClick_SeekCancel);
            // 
            // ts_Menu
            // 
            this.ts_Menu.AutoSize = false;
            this.ts_Menu.Dock = System.Windows.Forms.DockStyle.None;
            this.ts_Menu.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.ts_Menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssb_Seek,
            this.tsb_Save,
            this.tsb_Cancel,
            this.tsb_SaveNQuit,
            this.tsb_Today,
            this.tsb_Debt,
            this.tss_Sep1,
            this.tsb_ManagePresc,
            this.tsb_Doctor,
            this.tsb_Patient,
            this.tsb_Reputation,
            this.tsb_TypeDrug,
            this.tsb_Drug,
            this.tsb_Mutuelle,
            this.tss_Sep2,
            this.tsb_Separator,
            this.tsb_Date,
            this.tsb_AddAge});
            this.ts_Menu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.ts_Menu.Location = new System.Drawing.Point(3, 0);
            this.ts_Menu.Name = "ts_Menu";
            this.ts_Menu.Size = new System.Drawing.Size(147, 32);
            this.ts_Menu.TabIndex = 2;
            // 
            // tssb_Seek
            // 
            this.tssb_Seek.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tssb_Seek.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_SeekPatient,
            this.tsmi_DeepSeek});
            this.tssb_Seek.Image = ((System.Drawing.Image)(resources.GetObject("tssb_Seek.Image")));
            this.tssb_Seek.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tssb_Seek.Name = "tssb_Seek";
            this.tssb_Seek.Size = new System.Drawing.Size(41, 29);
            this.tssb_Seek.Text = "Recherche d\'un patient";
            this.tssb_Seek.Click += new System.EventHandler(this.Click_ToolStripSplitButton);
            // 
            // tsmi_SeekPatient
            // 
            this.tsmi_SeekPatient.Name = "tsmi_SeekPatient";
            this.tsmi_SeekPatient.Size = new System.Drawing.Size(198, 22);
            this.tsmi_SeekPatient.Text = "&Recherche d\'un patient...";
            this.tsmi_SeekPatient.Click += new System.EventHandler(this.MenuClick_SeekPatient);
            // 
            // tsmi_DeepSeek
            // 
            this.tsmi_DeepSeek.Name = "tsmi_DeepSeek";
            this.tsmi_DeepSeek.Size = new System.Drawing.Size(198, 22);
            this.tsmi_DeepSeek.Text = "R&echerche approfondie...";
            this.tsmi_DeepSeek.Click += new System.EventHandler(this.MenuClick_DeepSeek);
            // 
            // tsb_Save
            // 
            this.tsb_Save.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Save.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Save.Image")));
            this.tsb_Save.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Save.Name = "tsb_Save";
            this.tsb_Save.Size = new System.Drawing.Size(29, 29);
            this.tsb_Save.Text = "Sauver";
            this.tsb_Save.Click += new System.EventHandler(this.MenuClick_Save);
            // 
            // tsb_Cancel
            // 
            this.tsb_Cancel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Cancel.Enabled = false;
            this.tsb_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Cancel.Image")));
            this.tsb_Cancel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Cancel.Name = "tsb_Cancel";
            this.tsb_Cancel.Size = new System.Drawing.Size(29, 29);
            this.tsb_Cancel.Text = "Retourne à la situation initiale";
            this.tsb_Cancel.Click += new System.EventHandler(this.MenuClick_Previous);
            // 
            // tsb_SaveNQuit
            // 
            this.tsb_SaveNQuit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_SaveNQuit.Image = ((System.Drawing.Image)(resources.GetObject("tsb_SaveNQuit.Image")));
            this.tsb_SaveNQuit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_SaveNQuit.Name = "tsb_SaveNQuit";
            this.tsb_SaveNQuit.Size = new System.Drawing.Size(29, 29);
            this.tsb_SaveNQuit.Text = "Sauvegarder et quitter";
            this.tsb_SaveNQuit.Click += new System.EventHandler(this.MenuClick_SaveNQuit_Click);
            // 
            // tsb_Today
            // 
            this.tsb_Today.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Today.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Today.Image")));
            this.tsb_Today.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Today.Name = "tsb_Today";
            this.tsb_Today.Size = new System.Drawing.Size(29, 29);
            this.tsb_Today.Text = "Gérer les rendez-vous d\'aujourd\'hui";
            this.tsb_Today.Visible = false;
            this.tsb_Today.Click += new System.EventHandler(this.MenuClick_ManageToday);
            // 
            // tsb_Debt
            // 
            this.tsb_Debt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Debt.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Debt.Image")));
            this.tsb_Debt.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Debt.Name = "tsb_Debt";
            this.tsb_Debt.Size = new System.Drawing.Size(29, 29);
            this.tsb_Debt.Text = "toolStripButton1";
            this.tsb_Debt.Visible = false;
            this.tsb_Debt.Click += new System.EventHandler(this.Click_Debt);
            // 
            // tss_Sep1
            // 
            this.tss_Sep1.AutoSize = false;
            this.tss_Sep1.Name = "tss_Sep1";
            this.tss_Sep1.Size = new System.Drawing.Size(6, 23);
            // 
            // tsb_ManagePresc
            // 
            this.tsb_ManagePresc.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_ManagePresc.Image = ((System.Drawing.Image)(resources.GetObject("tsb_ManagePresc.Image")));
            this.tsb_ManagePresc.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_ManagePresc.Name = "tsb_ManagePresc";
            this.tsb_ManagePresc.Size = new System.Drawing.Size(29, 29);
            this.tsb_ManagePresc.Text = "toolStripButton1";
            this.tsb_ManagePresc.Visible = false;
            this.tsb_ManagePresc.Click += new System.EventHandler(this.MenuClick_ManagePrescriptions);
            // 
            // tsb_Doctor
            // 
            this.tsb_Doctor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Doctor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_AddDoc,
            this.tsmi_ModDoc,
            this.tsmi_DelDoc});
            this.tsb_Doctor.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Doctor.Image")));
            this.tsb_Doctor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Doctor.Name = "tsb_Doctor";
            this.tsb_Doctor.Size = new System.Drawing.Size(41, 29);
            this.tsb_Doctor.Text = "Gestion des médecins";
            this.tsb_Doctor.ButtonClick += new System.EventHandler(this.Click_ToolStripSplitButton);
            // 
            // tsmi_AddDoc
            // 
            this.tsmi_AddDoc.Name = "tsmi_AddDoc";
            this.tsmi_AddDoc.Size = new System.Drawing.Size(191, 22);
            this.tsmi_AddDoc.Text = "Ajouter un médecin...";
            this.tsmi_AddDoc.Click += new System.EventHandler(this.MenuClick_AddDoctor);
            // 
            // tsmi_ModDoc
            // 
            this.tsmi_ModDoc.Name = "tsmi_ModDoc";
            this.tsmi_ModDoc.Size = new System.Drawing.Size(191, 22);
            this.tsmi_ModDoc.Text = "Modifier un médecin...";
            this.tsmi_ModDoc.Click += new System.EventHandler(this.MenuClick_ModDoctor);
            // 
            // tsmi_DelDoc
            // 
            this.tsmi_DelDoc.Name = "tsmi_DelDoc";
            this.tsmi_DelDoc.Size = new System.Drawing.Size(191, 22);
            this.tsmi_DelDoc.Text = "Supprimer un médecin...";
            this.tsmi_DelDoc.Click += new System.EventHandler(this.MenuClick_DelDoc);
            // 
            // tsb_Patient
            // 
            this.tsb_Patient.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Patient.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_AddPatient,
            this.tsmi_ModPatient,
            this.toolStripSeparator1,
            this.tsmi_ManagePatient});
            this.tsb_Patient.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Patient.Image")));
            this.tsb_Patient.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Patient.Name = "tsb_Patient";
            this.tsb_Patient.Size = new System.Drawing.Size(41, 29);
            this.tsb_Patient.Text = "Gestion des patients";
            this.tsb_Patient.ButtonClick += new System.EventHandler(this.Click_ToolStripSplitButton);
            // 
            // tsmi_AddPatient
            // 
            this.tsmi_AddPatient.Name = "tsmi_AddPatient";
            this.tsmi_AddPatient.Size = new System.Drawing.Size(224, 22);
            this.tsmi_AddPatient.Text = "Ajouter un patient...";
            this.tsmi_AddPatient.Click += new System.EventHandler(this.MenuClick_AddPatient);
            // 
            // tsmi_ModPatient
            // 
            this.tsmi_ModPatient.Name = "tsmi_ModPatient";
            this.tsmi_ModPatient.Size = new System.Drawing.Size(224, 22);
            this.tsmi_ModPatient.Text = "Modifier un patient...";
            this.tsmi_ModPatient.Click += new System.EventHandler(this.MenuClick_ModAPatient);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(221, 6);
            // 
            // tsmi_ManagePatient
            // 
            this.tsmi_ManagePatient.Name = "tsmi_ManagePatient";
            this.tsmi_ManagePatient.Size = new System.Drawing.Size(224, 22);
            this.tsmi_ManagePatient.Text = "Gérer les patients incomplets...";
            this.tsmi_ManagePatient.Click += new System.EventHandler(this.MenuClick_ManagePatients);
            // 
            // tsb_Reputation
            // 
            this.tsb_Reputation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Reputation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_AddReput,
            this.tsmi_ModReput,
            this.tsmi_DelReput});
            this.tsb_Reputation.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Reputation.Image")));
            this.tsb_Reputation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Reputation.Name = "tsb_Reputation";
            this.tsb_Reputation.Size = new System.Drawing.Size(41, 29);
            this.tsb_Reputation.Text = "Gestion des réputations";
            this.tsb_Reputation.ButtonClick += new System.EventHandler(this.Click_ToolStripSplitButton);
            // 
            // tsmi_AddReput
            // 
            this.tsmi_AddReput.Name = "tsmi_AddReput";
            this.tsmi_AddReput.Size = new System.Drawing.Size(208, 22);
            this.tsmi_AddReput.Text = "Ajouter une réputation...";
            this.tsmi_AddReput.Click += new System.EventHandler(this.MenuClick_AddReput);
            // 
            // tsmi_ModReput
            // 
            this.tsmi_ModReput.Name = "tsmi_ModReput";
            this.tsmi_ModReput.Size = new System.Drawing.Size(208, 22);
            this.tsmi_ModReput.Text = "Modifier une réputation...";
            this.tsmi_ModReput.Click += new System.EventHandler(this.MenuClick_ModReput);
            // 
            // tsmi_DelReput
            // 
            this.tsmi_DelReput.Name = "tsmi_DelReput";
            this.tsmi_DelReput.Size = new System.Drawing.Size(208, 22);
            this.tsmi_DelReput.Text = "Supprimer une réputation...";
            this.tsmi_DelReput.Click += new System.EventHandler(this.MenuClick_DelReput);
            // 
            // tsb_TypeDrug
            // 
            this.tsb_TypeDrug.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_TypeDrug.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_AddDrugType,
            this.tsmi_ModDrugType,
            this.tsmi_DelDrugType});
            this.tsb_TypeDrug.Image = ((System.Drawing.Image)(resources.GetObject("tsb_TypeDrug.Image")));
            this.tsb_TypeDrug.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_TypeDrug.Name = "tsb_TypeDrug";
            this.tsb_TypeDrug.Size = new System.Drawing.Size(41, 29);
            this.tsb_TypeDrug.Text = "Gestion des types de médicaments";
            this.tsb_TypeDrug.ButtonClick += new System.EventHandler(this.Click_ToolStripSplitButton);
            // 
            // tsmi_AddDrugType
            // 
            this.tsmi_AddDrugType.Name = "tsmi_AddDrugType";
            this.tsmi_AddDrugType.Size = new System.Drawing.Size(249, 22);
            this.tsmi_AddDrugType.Text = "Ajouter un type de médicament...";
            this.tsmi_AddDrugType.Click += new System.EventHandler(this.MenuClick_AddDrugType);
            // 
            // tsmi_ModDrugType
            // 
            this.tsmi_ModDrugType.Name = "tsmi_ModDrugType";
            this.tsmi_ModDrugType.Size = new System.Drawing.Size(249, 22);
            this.tsmi_ModDrugType.Text = "Modifier un type de médicament...";
            this.tsmi_ModDrugType.Click += new System.EventHandler(this.MenuClick_ModDrugType);
            // 
            // tsmi_DelDrugType
            // 
            this.tsmi_DelDrugType.Name = "tsmi_DelDrugType";
            this.tsmi_DelDrugType.Size = new System.Drawing.Size(249, 22);
            this.tsmi_DelDrugType.Text = "Supprimer un type de médicament...";
            this.tsmi_DelDrugType.Click += new System.EventHandler(this.MenuClick_DelDrugType);
            // 
            // tsb_Drug
            // 
            this.tsb_Drug.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Drug.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_AddDrug,
            this.tsmi_ModDrug,
            this.tsmi_DelDrug});
            this.tsb_Drug.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Drug.Image")));
            this.tsb_Drug.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Drug.Name = "tsb_Drug";
            this.tsb_Drug.Size = new System.Drawing.Size(41, 29);
            this.tsb_Drug.Text = "Gestion des médicaments";
            this.tsb_Drug.ButtonClick += new System.EventHandler(this.Click_ToolStripSplitButton);
            // 
            // tsmi_AddDrug
            // 
            this.tsmi_AddDrug.Name = "tsmi_AddDrug";
            this.tsmi_AddDrug.Size = new System.Drawing.Size(209, 22);
            this.tsmi_AddDrug.Text = "Ajouter un médicament...";
            this.tsmi_AddDrug.Click += new System.EventHandler(this.MenuClick_AddDrug);
            // 
            // tsmi_ModDrug
            // 
            this.tsmi_ModDrug.Name = "tsmi_ModDrug";
            this.tsmi_ModDrug.Size = new System.Drawing.Size(209, 22);
            this.tsmi_ModDrug.Text = "Modifier un médicament...";
            this.tsmi_ModDrug.Click += new System.EventHandler(this.MenuClick_ModDrug);
            // 
            // tsmi_DelDrug
            // 
            this.tsmi_DelDrug.Name = "tsmi_DelDrug";
            this.tsmi_DelDrug.Size = new System.Drawing.Size(209, 22);
            this.tsmi_DelDrug.Text = "Supprimer un médicament...";
            this.tsmi_DelDrug.Click += new System.EventHandler(this.MenuClick_DelDrug);
            // 
            // tsb_Mutuelle
            // 
            this.tsb_Mutuelle.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Mutuelle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_AddMut,
            this.tsmi_ModMut,
            this.tsmi_DelMut});
            this.tsb_Mutuelle.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Mutuelle.Image")));
            this.tsb_Mutuelle.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Mutuelle.Name = "tsb_Mutuelle";
            this.tsb_Mutuelle.Size = new System.Drawing.Size(41, 29);
            this.tsb_Mutuelle.Text = "Gestion des mutuelles";
            this.tsb_Mutuelle.ButtonClick += new System.EventHandler(this.Click_ToolStripSplitButton);
            // 
            // tsmi_AddMut
            // 
            this.tsmi_AddMut.Name = "tsmi_AddMut";
            this.tsmi_AddMut.Size = new System.Drawing.Size(198, 22);
            this.tsmi_AddMut.Text = "Ajouter une mutuelle...";
            this.tsmi_AddMut.Click += new System.EventHandler(this.MenuClick_AddMutuelle);
            // 
            // tsmi_ModMut
            // 
            this.tsmi_ModMut.Name = "tsmi_ModMut";
            this.tsmi_ModMut.Size = new System.Drawing.Size(198, 22);
            this.tsmi_ModMut.Text = "Modifier une mutuelle...";
            this.tsmi_ModMut.Click += new System.EventHandler(this.MenuClick_ModMutuelle);
            // 
            // tsmi_DelMut
            // 
            this.tsmi_DelMut.Name = "tsmi_DelMut";
            this.tsmi_DelMut.Size = new System.Drawing.Size(198, 22);
            this.tsmi_DelMut.Text = "Supprimer une mutuelle...";
            this.tsmi_DelMut.Click += new System.EventHandler(this.MenuClick_DelMutuelle);
            // 
            // tss_Sep2
            // 
            this.tss_Sep2.AutoSize = false;
            this.tss_Sep2.Name = "tss_Sep2";
            this.tss_Sep2.Size = new System.Drawing.Size(6, 23);
            // 
            // tsb_Separator
            // 
            this.tsb_Separator.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Separator.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Separator.Image")));
            this.tsb_Separator.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Separator.Name = "tsb_Separator";
            this.tsb_Separator.Size = new System.Drawing.Size(29, 29);
            this.tsb_Separator.Text = "Séparateur";
            this.tsb_Separator.Click += new System.EventHandler(this.MenuClick_AddSeparator);
            // 
            // tsb_Date
            // 
            this.tsb_Date.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_Date.Image = ((System.Drawing.Image)(resources.GetObject("tsb_Date.Image")));
            this.tsb_Date.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_Date.Name = "tsb_Date";
            this.tsb_Date.Size = new System.Drawing.Size(29, 29);
            this.tsb_Date.Text = "Ajout date";
            this.tsb_Date.Click += new System.EventHandler(this.MenuClick_AddDate);
            // 
            // tsb_AddAge
            // 
            this.tsb_AddAge.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_AddAge.Image = ((System.Drawing.Image)(resources.GetObject("tsb_AddAge.Image")));
            this.tsb_AddAge.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsb_AddAge.Name = "tsb_AddAge";
            this.tsb_AddAge.Size = new System.Drawing.Size(29, 29);
            this.tsb_AddAge.Text = "toolStripButton1";
            this.tsb_AddAge.Click += new System.EventHandler(this.MenuClick_AddAge);
            // 
            // ofd_PicturesSelection
            // 
            this.ofd_PicturesSelection.Multiselect = true;
            this.ofd_PicturesSelection.SupportMultiDottedExtensions = true;
            // 
            // fr_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(642, 457);
            this.ContextMenuStrip = this.cms_MenuBar;
            this.Controls.Add(this.ss_Status);
            this.Controls.Add(this.tsc_Container);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.ms_Menu;
            this.MinimumSize = new System.Drawing.Size(650, 491);
            this.Name = "fr_Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Phoenix - Pata";
            this.Enter += new System.EventHandler(this.Event_FrameEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Event_FormClosing);
            this.Load += new System.EventHandler(this.Event_FrameLoad);
            this.ms_Menu.ResumeLayout(false);
            this.ms_Menu.PerformLayout();
            this.ss_Status.ResumeLayout(false);
            this.ss_Status.PerformLayout();
            this.tc_General.ResumeLayout(false);
            this.tab_FicheMed.ResumeLayout(false);
            this.tab_Prescription.ResumeLayout(false);
            this.tlp_GeneralPresc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Prescription)).EndInit();
            this.cms_DgvMenu.ResumeLayout(false);
            this.tab_Pics.ResumeLayout(false);
            this.tlp_GeneralPics.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Picture)).EndInit();
            this.tlp_MenuRmq.ResumeLayout(false);
            this.tlp_MenuRmq.PerformLayout();
            this.tsc_Container.ContentPanel.ResumeLayout(false);
            this.tsc_Container.TopToolStripPanel.ResumeLayout(false);
            this.tsc_Container.TopToolStripPanel.PerformLayout();
            this.tsc_Container.ResumeLayout(false);
            this.tsc_Container.PerformLayout();
            this.cms_MenuBar.ResumeLayout(false);
            this.ts_Menu.ResumeLayout(false);
            this.ts_Menu.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.MenuStrip ms_Menu;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Fichier;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Recherche;
        private System.Windows.Forms.ToolStripSeparator tssFile_3;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Previous;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Quit;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Aide;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Options;
        private System.Windows.Forms.StatusStrip ss_Status;
        private System.Windows.Forms.ToolStripStatusLabel tssl_Name;
        private System.Windows.Forms.TabPage tab_FicheMed;
        private System.Windows.Forms.TabPage tab_Prescription;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Save;
        private System.Windows.Forms.ToolStripStatusLabel tssl_Updated;
        private System.Windows.Forms.RichTextBox tb_FicheMed;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Debug;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_SeekDoctor;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Reputation;
        private System.Windows.Forms.ToolStripSeparator tss_File2;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Modification;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Supprimer;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Honoraire;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Manage;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AddDoctor;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AddReput;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AddHonoraire;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_ModDoctor;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_ModReput;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_ModHonoraire;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AddPatient;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_About;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AddPic;
        private System.Windows.Forms.ToolStripSeparator tss_Debug1;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_ViewPic;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AddDrug;
        private System.Windows.Forms.ToolStripSeparator tss_Debug2;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_NewPatientSeeker;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_NewDoctorSeeker;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_TypeMedicamentSeeker;
        private System.Windows.Forms.ToolStripSeparator tss_Debug3;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_MutuelleSeeker;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_ReputationSeeker;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_DrugSeeker;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AddTypeDrug;
        private System.Windows.Forms.ToolStripSeparator tss_Debug4;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_LongTextEditor;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Format;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AddDate;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_AddSeparator;
        private System.Windows.Forms.ToolStripContainer tsc_Container;
        private System.Windows.Forms.ToolStrip ts_Menu;
        private System.Windows.Forms.ToolStripButton tsb_Cancel;
        private System.Windows.Forms.ContextMenuStrip cms_MenuBar;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_SeekCancel;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_SaveNQuit;
        private System.Windows.Forms.ToolStripButton tsb_SaveNQuit;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_ModTypeDrug;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_ModDrug;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_ModPatient;
        private System.Windows.Forms.ToolStripSeparator tss_Manager2;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_DelDoc;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_DelMutuelle;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_DelReput;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_DelTypeDrug;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_DelDrug;
        private System.Windows.Forms.ToolStripButton tsb_Save;
        private System.Windows.Forms.ToolStripSplitButton tssb_Seek;
        private System.Windows.Forms.ToolStripMenuItem tsmi_DeepSearch;
        private System.Windows.Forms.ToolStripSeparator tss_File1;
        private System.Windows.Forms.TableLayoutPanel tlp_GeneralPresc;
        private System.Windows.Forms.DataGridView dgv_Prescription;
        private System.Windows.Forms.ContextMenuStrip cms_DgvMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmi_ModifyPrescription;
        private System.Windows.Forms.ToolStripMenuItem tsmi_DelPrescription;
        private System.Windows.Forms.Button btn_AddPrescription;
        private System.Windows.Forms.ToolStripSplitButton tsb_Doctor;
        private System.Windows.Forms.ToolStripMenuItem tsmi_AddDoc;
        private System.Windows.Forms.ToolStripMenuItem tsmi_ModDoc;
        private System.Windows.Forms.ToolStripMenuItem tsmi_DelDoc;
        private System.Windows.Forms.ToolStripSeparator tss_Sep1;
        private System.Windows.Forms.ToolStripSplitButton tsb_Patient;
        private System.Windows.Forms.ToolStripMenuItem tsmi_AddPatient;
        private System.Windows.Forms.ToolStripMenuItem tsmi_ModPatient;
        private System.Windows.Forms.ToolStripSplitButton tsb_Reputation;
        private System.Windows.Forms.ToolStripMenuItem tsmi_AddReput;
        private System.Windows.Forms.ToolStripMenuItem tsmi_ModReput;
        private System.Windows.Forms.ToolStripMenuItem tsmi_DelReput;
        private System.Windows.Forms.ToolStripSplitButton tsb_TypeDrug;
        private System.Windows.Forms.ToolStripMenuItem tsmi_AddDrugType;
        private System.Windows.Forms.ToolStripMenuItem tsmi_ModDrugType;
        private System.Windows.Forms.ToolStripMenuItem tsmi_DelDrugType;
        private System.Windows.Forms.ToolStripSplitButton tsb_Drug;
        private System.Windows.Forms.ToolStripMenuItem tsmi_AddDrug;
        private System.Windows.Forms.ToolStripMenuItem tsmi_ModDrug;
        private System.Windows.Forms.ToolStripMenuItem tsmi_DelDrug;
        private System.Windows.Forms.ToolStripSplitButton tsb_Mutuelle;
        private System.Windows.Forms.ToolStripMenuItem tsmi_AddMut;
        private System.Windows.Forms.ToolStripMenuItem tsmi_ModMut;
        private System.Windows.Forms.ToolStripMenuItem tsmi_DelMut;
        private System.Windows.Forms.ToolStripSeparator tss_Sep2;
        private System.Windows.Forms.ToolStripButton tsb_Separator;
        private System.Windows.Forms.ToolStripButton tsb_Date;
        private System.Windows.Forms.ToolStripSeparator tss_Manager1;
        private System.Windows.Forms.ToolStripButton tsb_Today;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Today;
        private System.Windows.Forms.ToolStripSeparator tss_Separator;
        private System.Windows.Forms.ToolStripStatusLabel tssl_Debt;
        private System.Windows.Forms.ToolStripStatusLabel tssl_HasRdv;
        private System.Windows.Forms.ToolStripDropDownButton tssddb_MissedMeeting;
        private System.Windows.Forms.ToolStripMenuItem tssm_Uncame;
        private System.Windows.Forms.ToolStripMenuItem tssm_Unpayed;
        private System.Windows.Forms.ToolStripMenuItem tsmi_SeekPatient;
        private System.Windows.Forms.ToolStripMenuItem tsmi_DeepSeek;
        private System.Windows.Forms.ToolStripStatusLabel tssl_Age;
        private System.Windows.Forms.ToolStripButton tsb_AddAge;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem tsmi_ManagePatient;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsm_ManagePatient;
        private System.Windows.Forms.ToolStripMenuItem tsMenu_Debt;
        private System.Windows.Forms.ToolStripButton tsb_Debt;
        private System.Windows.Forms.TabPage tab_Pics;
        private System.Windows.Forms.PictureBox pb_Picture;
        private System.Windows.Forms.TableLayoutPanel tlp_MenuRmq;
        private System.Windows.Forms.TextBox tb_Remarks;
        private System.Windows.Forms.Button btn_PicAdd;
        internal System.Windows.Forms.Label lbl_WaitMessage;
        internal System.Windows.Forms.TableLayoutPanel tlp_GeneralPics;
        internal System.Windows.Forms.ImageList il_ThumbList;
        private System.Windows.Forms.OpenFileDialog ofd_PicturesSelection;
        private System.Windows.Forms.ToolStripProgressBar tspb_ProgressBar;
        internal System.Windows.Forms.ListView lv_Thumb;
        internal System.Windows.Forms.TabControl tc_General;
        private System.Windows.Forms.Button btn_PicModify;
        private System.Windows.Forms.Button btn_PicDel;
        private System.Windows.Forms.ToolStripMenuItem tsm_AddAge;
        private System.Windows.Forms.ToolStripMenuItem tsm_ManagePresc;
        private System.Windows.Forms.ToolStripButton tsb_ManagePresc;


        public PhoenixDLL.Class.MeetingSet MeetingSet
        {
            get
            {
                return vMeetingSet;
            }
            set
            {
                vMeetingSet = value;
            }
        }
    }
}
