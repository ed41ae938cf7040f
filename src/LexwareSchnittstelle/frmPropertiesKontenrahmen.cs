/*
 * Lets the user edit a serialized chart-of-accounts object in a DevExpress property grid and keeps
 * it in a file under the application folder and in a database row. loadForm must be called first.
 * It restores the object from the file, or creates a new one, and binds it to the grid, so edits
 * land in that same instance. Saving serializes the instance back to the file with BinaryFormatter
 * and then copies the file's bytes, compressed, into a centralStorageEngine row with a version
 * number one higher.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using K3Daten;

using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;

namespace LexwareSchnittstelle
{
    /// <summary>
    /// Summary description for frmProperties.
    /// </summary>
    public class frmPropertiesKontenrahmen : System.Windows.Forms.Form
    {
        /// <summary>
        /// The file sits in the lexware subfolder, which must already exist for saving to succeed.
        /// </summary>
        private string fileKontenrahmen = Path.Combine(Application.StartupPath, @"lexware\KontenrahmenLexware.Standard");
        /// <summary>
        /// Set only by loadForm and then shared by the grid and btnSave_Click, so it is null if the
        /// form is saved before loadForm runs.
        /// </summary>
        private DatevSchnittstelle.CKontenRahmen PropertiesClass;
        private BinaryFormatter bformatter;
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl1;
        private DevExpress.XtraVerticalGrid.PropertyDescriptionControl propertyDescriptionControl1;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        #region Designer
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The designer container is disposed only when disposing is true.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion
        public frmPropertiesKontenrahmen()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        public void loadForm()
        {
            FileInfo fileinfo = new FileInfo(fileKontenrahmen);
            if (fileinfo.Exists)
            {
                // The stream is opened only when the file exists. The cast needs the stored object
                // to be a CKontenRahmen.
                using (Stream stream = File.Open(fileKontenrahmen, FileMode.Open))
                {
                    bformatter = new BinaryFormatter();
                    PropertiesClass = (DatevSchnittstelle.CKontenRahmen)bformatter.Deserialize(stream);
                    stream.Close();
                }
            }
            else
            {
                // A new instance gives the grid the type's default values when no file is present.
                PropertiesClass = new DatevSchnittstelle.CKontenRahmen();
            }
            // The grid builds its rows from the object's properties and writes edits straight into
            // PropertiesClass.
            propertyGridControl1.AutoGenerateRows = true;
            propertyGridControl1.SelectedObject = PropertiesClass;
            propertyGridControl1.RetrieveFields();
            propertyGridControl1.Refresh();
        }



        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.propertyGridControl1 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.propertyDescriptionControl1 = new DevExpress.XtraVerticalGrid.PropertyDescriptionControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // propertyGridControl1
            // 
            this.propertyGridControl1.Location = new System.Drawing.Point(1, 1);
            this.propertyGridControl1.Name = "propertyGridControl1";
            this.propertyGridControl1.OptionsBehavior.ShowEditorOnMouseUp = true;
            this.propertyGridControl1.OptionsMenu.EnableContextMenu = true;
            this.propertyGridControl1.Size = new System.Drawing.Size(400, 200);
            this.propertyGridControl1.TabIndex = 0;
            this.propertyGridControl1.TreeButtonStyle = DevExpress.XtraVerticalGrid.TreeButtonStyle.TreeView;
            // 
            // propertyDescriptionControl1
            // 
            this.propertyDescriptionControl1.Location = new System.Drawing.Point(1, 208);
            this.propertyDescriptionControl1.Name = "propertyDescriptionControl1";
            this.propertyDescriptionControl1.PropertyGrid = this.propertyGridControl1;
            this.propertyDescriptionControl1.Size = new System.Drawing.Size(400, 100);
            this.propertyDescriptionControl1.TabIndex = 1;
            this.propertyDescriptionControl1.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(408, 13);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(89, 23);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Speichern";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(408, 43);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // frmPropertiesKontenrahmen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(505, 309);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.propertyDescriptionControl1);
            this.Controls.Add(this.propertyGridControl1);
            this.Name = "frmPropertiesKontenrahmen";
            this.Text = "Kontenrahmen Einstellungen";
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // The file is overwritten completely and closed by the using block before it is read
            // again for the database.
            using (Stream stream = File.Open(fileKontenrahmen, FileMode.Create))
            {
                bformatter = new BinaryFormatter();
                bformatter.Serialize(stream, PropertiesClass);
                stream.Close();
            }
            
            #region in DB
            // in DB
            using (UnitOfWork uow = new UnitOfWork())
            {
                using (XPCollection<centralStorageEngine> col = new XPCollection<centralStorageEngine>(uow))
                {
                    // The key has no wildcards, so only rows whose docExt is exactly this text
                    // match. Only the first match is changed.
                    col.Criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("docExt like 'KontenrahmenLexware'");
                    col.Load();
                    centralStorageEngine cse;
                    int Version = 0;
                    if (col.Count == 0)
                    {
                        // With no matching row, a new one is created, starting at version 0 and
                        // saved as version 1.
                        cse = new centralStorageEngine(uow);
                    }
                    else
                    {
                        cse = col[0];
                        Version = cse.VersionsID;
                    }


                    // The database copy is taken from the file just written, so file and row hold
                    // the same bytes. A row at version 7 becomes version 8.
                    MemoryStream ms = streamHelper.CreateMemoryStream(fileKontenrahmen);
                    cse.doc = streamHelper.convertToCompressedByte(ms);
                    cse.docExt = "KontenrahmenLexware";
                    cse.DocName = "KontenrahmenLexware.Standard";
                    cse.VersionsID = Version + 1;
                    cse.Save();
                    // The row is written only here. If an earlier step throws, the file is already
                    // replaced but the database still holds the previous version.
                    uow.CommitChanges();
                    ms.Close();
                }
            }
            #endregion
        }

        /// <summary>
        /// Repeats the storage step with the key 'Standard' and the name
        /// KontenrahmenDatev.Standard, still reading the Lexware file. Any exception is caught and
        /// shown as a message asking the user to save a file first, and nothing is rethrown.
        /// </summary>
        private void inDBSpeichern()
        {
            using (UnitOfWork uow = new UnitOfWork())
            {
                using (XPCollection<centralStorageEngine> col = new XPCollection<centralStorageEngine>(uow))
                {
                    #region iD
                    try
                    {
                        col.Criteria = DevExpress.Data.Filtering.CriteriaOperator.Parse("docExt like 'Standard'");
                        col.Load();
                        centralStorageEngine cse;
                        int Version = 0;
                        if (col.Count == 0)
                        {
                            cse = new centralStorageEngine(uow);
                        }
                        else
                        {
                            cse = col[0];
                            Version = cse.VersionsID;
                        }


                        MemoryStream ms = streamHelper.CreateMemoryStream(fileKontenrahmen);
                        cse.doc = streamHelper.convertToCompressedByte(ms);
                        cse.docExt = "Standard";
                        cse.DocName = "KontenrahmenDatev.Standard";
                        cse.VersionsID = Version + 1;
                        cse.Save();
                        uow.CommitChanges();
                        ms.Close();
                    }
                    catch
                    {
                        MessageBox.Show("Sie müssen erst eine Datei speichern, bebvor Sie diese durch die DB verteilen");
                    }
                    #endregion

                }
            } 
        }
    }
}
