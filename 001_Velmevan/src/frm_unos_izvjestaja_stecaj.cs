/*
 * Declares one part of a Windows Forms form: its controls, string and integer fields that hold
 * table names, dates, identifiers and user rights, and four MySQL connection fields. It also
 * imports three user32 functions that together let a form get its window's system menu, count that
 * menu's items and remove one item by position, which is how a close command can be taken off.
 * Dispose releases the component container and then hands off to the base Form.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Velmevan
{
    public partial class frm_unos_izvjestaja_stecaj : Form
    {
        // Windows API za uklanjanje close dugmeta
        private const int MF_BYPOSITION = 0x400;

        private GroupBox gb_vrstaposla;
        private RadioButton rb_preduzeca;
        private RadioButton rb_dvoj_knjigov;
        private RadioButton rb_dpl;
        private RadioButton rb_preduzetnici;
        private RadioButton rb_banke;
        private RadioButton rb_budkorisnici;
        private RadioButton rb_osiguranja;
        private RadioButton rb_pifovi;
        private Button bt_otvori_unos;
        private BindingSource bindingSource1;
        private Button btn_izlaz;
        private ToolTip toolTipObjasnjenje;
        private Timer timer1;
        private ErrorProvider errorProvider2;
        private ErrorProvider errorProvider4;
        private ErrorProvider errorProvider5;
        private ErrorProvider emailErrorProvider;
        private ErrorProvider NazivErrorProvider;
        private ErrorProvider SjedisteErrorProvider;
        private Timer timer2;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox4;
        private Panel panel1;
        private TextBox textBox14;
        private TextBox textBox16;
        private ComboBox cmbStatusmaPromjena;
        private ComboBox cmbSjedisteInostranstvo1;
        private TextBox textBox22;
        private TextBox textBox23;
        private TextBox textBox24;
        private ComboBox cmbVlasnistvo;
        private ComboBox cmbVelicina;
        private TextBox textBox25;
        private TextBox textBox26;
        private ComboBox cmbOkviriFP;
        private MaskedTextBox txt_stanjeNaDan;
        private TextBox textBox27;
        private ComboBox cmbKonsolidovan;
        private MaskedTextBox txt_datumZaprimanja1;
        private TextBox textBox29;
        private TextBox textBox30;
        /// <summary>
        /// Public, unlike the other controls, so any code holding the form instance can read or set
        /// this text box directly.
        /// </summary>
        public TextBox txt_jib;
        private TextBox textBox32;
        private TextBox textBox33;
        private MaskedTextBox txt_pocetakIzvPer1;
        private ComboBox cmbNovoosnovano;
        private TextBox textBox34;
        private TextBox txt_web;
        private TextBox textBox36;
        private TextBox textBox37;
        private TextBox txt_maticni;
        private TextBox textBox39;
        private TextBox textBox40;
        private TextBox txt_email;
        private TextBox textBox42;
        private MaskedTextBox txt_telefon;
        private TextBox textBox43;
        private Button button1;
        private TextBox txt_nazivPreduzeca;
        private TextBox txt_sjediste;
        private TextBox txt_sifraOpstine;
        private TextBox textBox47;
        private TextBox txt_vecinskiV;
        private TextBox txt_nazivOpstine;
        private TextBox txt_sifraDjelatnosti;
        private TextBox textBox51;
        private GroupBox groupBox2;
        private CheckBox cb_licFederacija;
        private MaskedTextBox txt_LicencaOLFBIH;
        private MaskedTextBox txt_faxOL;
        private MaskedTextBox txt_telefonOL;
        private Label label5;
        private Label label6;
        private Label label4;
        private Label label3;
        private MaskedTextBox txt_LicencaOL;
        private ComboBox cmbAngazovanjeOL;
        private TextBox txt_mailOL;
        private TextBox txt_ovlastenoL;
        private GroupBox groupBox3;
        private Label lbl_period;
        private MaskedTextBox mtb_godina;
        private GroupBox groupBox1;
        private CheckedListBox chkStatus;
        private GroupBox groupBox5;
        private RichTextBox richTextBox1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem iMPORTIZVJESTAJAToolStripMenuItem;
        private ToolStripMenuItem importIzvjestajaBezProtokolaUNOSNOVOGToolStripMenuItem;
        private ToolStripMenuItem nastavakImportaPROTOKOLVECPOSTOJIToolStripMenuItem;
        private GroupBox gp_vrsta_izvj;
        private RadioButton rb_polugod;
        private RadioButton rb_godisnji;
        private RadioButton VANPERIODA;

        /// <summary>
        /// String fields start as null and the int and bool fields as 0 and false until something
        /// assigns them, so code that reads them must allow for those defaults.
        /// </summary>
        private string _nazivTabelePreduzeca;
        private string _nazivTabeleGodisnji;
        private string _nazivTabelePolugodisnji;
        private string _nazivTabeleStecaj;
        private string _statusPreduzeca;
        private string _stanjeNaDan;
        private string _datumZaprimanja;
        private string _novoosnovano;
        private string _vrstaIspravke;
        private string _sjedisteInostranstvo;
        private string _datumPocetkaIzvPerioda;
        private string sifra_opstine;
        private MySqlConnection con;
        private MySqlConnection conNSF;
        private MySqlConnection conSSD;
        private MySqlConnection con2;
        private string idarhiva;
        /// <summary>
        /// Public fields, readable and writable by any code that holds the form instance.
        /// </summary>
        public string s;
        private string _jibT;
        private string ID_A_baze;
        private string conStringAccess;
        private string conStringAccess2;
        private string nazivTabeleAccess;
        private string accessSelect;
        private string periodText;
        public string id;
        public string opstina_operatera;
        private string id_unosaK;
        private string godina;
        private string _protokol;
        private string _izvjestaj;
        private string protokol2;
        private string _nazivDjelatnost;
        private string datum;
        private string godinaArhiva;
        private string _ovlastenjeK;
        private string _opstina;
        private int _korisnik;
        private int _ovlastenje;
        private bool _pravoUnosa;
        private string _periodPretraga;
        private string _opstinaPretraga;
        private string[] ops;
        private int k_sifra;
        private string _periodIzlaz;

        /// <summary>
        /// Returns nonzero on success and zero on failure. With MF_BYPOSITION, removing position 6
        /// from a menu of seven items drops the last item.
        /// </summary>
        [DllImport("User32")] private static extern int RemoveMenu(IntPtr hMenu, int nPosition, int wFlags);
        /// <summary>
        /// With bRevert false, returns a handle to the window's own copy of the system menu, which
        /// may then be changed. With true, the menu is reset to the default and the return value is
        /// not a usable handle.
        /// </summary>
        [DllImport("User32")] private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);
        /// <summary>
        /// Despite the parameter name, this takes a menu handle such as the one from GetSystemMenu.
        /// It returns -1 on error, so count minus one is the last valid position only when the call
        /// succeeded.
        /// </summary>
        [DllImport("User32")] private static extern int GetMenuItemCount(IntPtr hWnd);

        /// <summary>
        /// Holds non-control components; it may be null, which Dispose checks before using it.
        /// </summary>
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            // disposing is true only when Dispose is called explicitly; when called from a
            // finalizer, managed objects must not be touched, so the container is skipped then.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Called in both paths so that the Form base can release its window handle and its
            // child controls.
            base.Dispose(disposing);
        }
    }
}
