using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
namespace WindowsFormsApplication1
{
    public class Form4 : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private Button button2;
        private DataGridView dataGridView1;
        private Button button1;
        private DomainUpDown listaTablica;
        private ListBox listaRedova;
        private Label label2;
        private Label label3;
        private TextBox novaVrijednost;
        private ListBox listaStupaca;
        private Label label4;
        private Label label5;
        private Label label6;
        private PictureBox pictureBox1;

        public Form4()
        {
            InitializeComponent();

            //u ovu listu dodajte imena tablica, ovisno o tablicama koje imate
            listaTablica.Items.Add("Baze");
            listaTablica.Items.Add("Zapovjednici");
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            Close();
            Form4 form = new Form4();
            form.Show();
        }

        private void button2_Click_1(object sender, EventArgs e)
        {
            //u ovaj dio morate upisati ime svake tablice. Pogledajte u bazu da vidite koji je ID tj. stupac gdje je prvi red
            if (listaTablica.Text == "Baze")
            {
                //dolje upiši ime tablice za izmjenu, inače neće raditi SQL
                string tablica = "Baze_Tablica";

                //odaberite varijablu
                int selectedIndexRedovi = listaRedova.SelectedIndex;
                if (selectedIndexRedovi < 0)
                {
                    MessageBox.Show("Greška kod izmjene podataka. Provjerite upisane varijable.", "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                string odabraniRed = listaRedova.Items[selectedIndexRedovi].ToString();
                if (odabraniRed =="Ime baze")
                {
                    odabraniRed = "Ime_Baze";
                }
                else if (odabraniRed =="Snaga napada")
                {
                    odabraniRed = "AtkPnts_Baze";
                }
                else if (odabraniRed =="Snaga obrane")
                {
                    odabraniRed = "DefPnts_Baze";
                }
                else if (odabraniRed == "Max. populacija")
                {
                    odabraniRed = "MaxPop_Baze";
                }
                else if (odabraniRed == "Max. resursi")
                {
                    odabraniRed = "MaxRes_Baze";
                }
                else if (odabraniRed == "Populacija baze")
                {
                    odabraniRed = "Pop_Baze";
                }
                else if (odabraniRed == "Zapovjednik baze")
                {
                    odabraniRed = "Zapovjednik_Baze";
                }
                else if (odabraniRed == "Informacije baze")
                {
                    odabraniRed = "Informacije_Baze";
                }
                try
                {

                    int selectedIndexStupci = listaStupaca.SelectedIndex;
                    string odabraniStupac = listaStupaca.Items[selectedIndexStupci].ToString();
                    //kod za redak novog upisa
                    string odabranaVrijednost = novaVrijednost.Text;
                    //odaberi put baze
                    string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=BlueKing.accdb";
                    string upit = "" + "UPDATE " + tablica + " SET " + odabraniRed + " = " +
                    "?" + " WHERE ID_Baze = " + odabraniStupac + ";";
                    OleDbConnection connection = new OleDbConnection(connectionString);
                    OleDbDataAdapter dataAdapter = new OleDbDataAdapter(upit, connection);
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@vrijednost", odabranaVrijednost);
                    DataSet ds = new DataSet();
                    dataAdapter.Fill(ds, tablica);
                    try
                    {
                        //u ovome dijelu koda vam stoji u zadnjem dijelu string SORT BY pa tamo stavite varijablu stupca, tj. prvi red tablice za sortiranje
                        string connectionString2 = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=BlueKing.accdb";
                        string upit2 = "SELECT * FROM " + tablica + " ORDER BY ID_Baze";
                        OleDbConnection conn2 = new OleDbConnection(connectionString2);
                        OleDbDataAdapter dataAdapter2 = new OleDbDataAdapter(upit2, conn2);
                        DataSet dataset2 = new DataSet();
                        conn2.Open();
                        try
                        {
                            dataAdapter2.Fill(dataset2, tablica);
                        }
                        finally
                        {
                            conn2.Close();
                        }
                        dataGridView1.DataSource = dataset2;
                        dataGridView1.DataMember = tablica;
                    }
                    catch { MessageBox.Show("Greška kod ponovnog prikaza podataka.", "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                    //poruka na kraju
                    MessageBox.Show("Uspješno ste promjenili podatak. Provjerite tablicu za 100%-tnu točnost!", "Podatak promjenjen!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                catch (Exception) { MessageBox.Show("Greška kod izmjene podataka. Provjerite upisane varijable.", "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                finally
                {
                    novaVrijednost.ResetText();
                }   
            }
            else if (listaTablica.Text == "Zapovjednici")
            {
                //dolje upiši ime tablice za izmjenu, inače neće raditi SQL
                string tablica = "Zapovjednici_Tablica";

                //odaberite varijablu
                int selectedIndexRedovi = listaRedova.SelectedIndex;
                if (selectedIndexRedovi < 0)
                {
                    MessageBox.Show("Greška kod izmjene podataka. Provjerite upisane varijable.", "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                string odabraniRed = listaRedova.Items[selectedIndexRedovi].ToString();
                if (odabraniRed == "Inicijali")
                {
                    odabraniRed = "Inicijali_Zapovjednika";
                }
                else if (odabraniRed == "Puno ime")
                {
                    odabraniRed = "Puno_Ime_Zapovjednika";
                }
                else if (odabraniRed == "Snaga napada")
                {
                    odabraniRed = "AtkPnts_Zapovjednika";
                }
                else if (odabraniRed == "Snaga obrane")
                {
                    odabraniRed = "DefPnts_Zapovjednika";
                }
                else if (odabraniRed == "Lokacija")
                {
                    odabraniRed = "Lokacija_Zapovjednika";
                }
                try
                {

                    int selectedIndexStupci = listaStupaca.SelectedIndex;
                    string odabraniStupac = listaStupaca.Items[selectedIndexStupci].ToString();
                    //kod za redak novog upisa
                    string odabranaVrijednost = novaVrijednost.Text;
                    //odaberi put baze
                    string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=BlueKing.accdb";
                    string upit = "" + "UPDATE " + tablica + " SET " + odabraniRed + " = " +
                    "?" + " WHERE ID_Zapovjednika = " + odabraniStupac + ";";
                    OleDbConnection connection = new OleDbConnection(connectionString);
                    OleDbDataAdapter dataAdapter = new OleDbDataAdapter(upit, connection);
                    dataAdapter.SelectCommand.Parameters.AddWithValue("@vrijednost", odabranaVrijednost);
                    DataSet ds = new DataSet();
                    dataAdapter.Fill(ds, tablica);
                    try
                    {
                        //u ovome dijelu koda vam stoji u zadnjem dijelu string SORT BY pa tamo stavite varijablu stupca, tj. prvi red tablice za sortiranje
                        string connectionString2 = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=BlueKing.accdb";
                        string upit2 = "SELECT * FROM " + tablica + " ORDER BY ID_Zapovjednika";
                        OleDbConnection conn2 = new OleDbConnection(connectionString2);
                        OleDbDataAdapter dataAdapter2 = new OleDbDataAdapter(upit2, conn2);
                        DataSet dataset2 = new DataSet();
                        conn2.Open();
                        try
                        {
                            dataAdapter2.Fill(dataset2, tablica);
                        }
                        finally
                        {
                            conn2.Close();
                        }
                        dataGridView1.DataSource = dataset2;
                        dataGridView1.DataMember = tablica;
                    }
                    catch { MessageBox.Show("Greška kod ponovnog prikaza podataka.", "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                    //poruka na kraju
                    MessageBox.Show("Uspješno ste promjenili podatak. Provjerite tablicu za 100%-tnu točnost!", "Podatak promjenjen!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                catch (Exception) { MessageBox.Show("Greška kod izmjene podataka. Provjerite upisane varijable.", "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); }
                finally
                {
                    novaVrijednost.ResetText();
                }
            }
        }

        private void listaTablica_SelectedItemChanged(object sender, EventArgs e)
        {
            //u ovaj dio morate upisati ime svake tablice. Pogledajte u bazu da vidite koji je ID tj. stupac gdje je prvi red
            if (listaTablica.Text == "Baze")
            {
                //metoda za podizbornik, tj. kada ponovno otvorimo cijelu formu i opet birajmo tablicu
                listaRedova.Items.Clear();
                listaStupaca.Items.Clear();
                label5.Text = "SELEKTIRANI RED: -";
                label6.Text = "SELEKTIRANI STUPAC: -";

                //dolje upiši ime tablice za izmjenu, inače neće raditi SQL
                string tablica = "Baze_Tablica";

                //put do baze u sustavu
                string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=BlueKing.accdb";

                //promjenljiva prima put do baze
                string querry = "SELECT * FROM " + tablica + " ORDER BY ID_Baze";
                OleDbConnection connection = new OleDbConnection(connectionString);
                OleDbDataAdapter dataAdapter = new OleDbDataAdapter(querry, connection);
                DataSet dataset = new DataSet();
                try
                {
                    connection.Open();
                    dataAdapter.Fill(dataset, tablica);
                }
                catch { MessageBox.Show("Greška kod prikaza podataka.", "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }
                finally
                {
                    connection.Close();
                }
                DataTable tableData = dataset.Tables[0];
                dataGridView1.DataSource = dataset;
                dataGridView1.DataMember = tablica;

                //ovdje upišite imena svih varijabli, tj. imena prvih redova u tablici. VAŽNA JE TOČNOST, INAČE SQL NEĆE RADITI
                listaRedova.Items.Add("Ime baze");
                listaRedova.Items.Add("Snaga napada");
                listaRedova.Items.Add("Snaga obrane");
                listaRedova.Items.Add("Max. populacija");
                listaRedova.Items.Add("Max. resursi");
                listaRedova.Items.Add("Populacija baze");
                listaRedova.Items.Add("Zapovjednik baze");
                listaRedova.Items.Add("Informacije baze");
                foreach (DataRow item in tableData.Rows)
                {
                    listaStupaca.Items.Add(item["ID_Baze"]);
                    listaStupaca.Sorted = true;
                }
            }
            else if (listaTablica.Text == "Zapovjednici")
            {
                //metoda za podizbornik, tj. kada ponovno otvorimo cijelu formu i opet birajmo tablicu
                listaRedova.Items.Clear();
                listaStupaca.Items.Clear();
                label5.Text = "SELEKTIRANI RED: -";
                label6.Text = "SELEKTIRANI STUPAC: -";

                //dolje upiši ime tablice za izmjenu, inače neće raditi SQL
                string tablica = "Zapovjednici_Tablica";

                //put do baze u sustavu
                string connectionString = @"Provider=Microsoft.ACE.OLEDB.12.0;Data Source=BlueKing.accdb";

                //promjenljiva prima put do baze
                string querry = "SELECT * FROM " + tablica;
                OleDbConnection connection = new OleDbConnection(connectionString);
                OleDbDataAdapter dataAdapter = new OleDbDataAdapter(querry, connection);
                DataSet dataset = new DataSet();
                try
                {
                    connection.Open();
                    dataAdapter.Fill(dataset, tablica);
                }
                catch { MessageBox.Show("Greška kod prikaza podataka.", "Greška!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }
                finally
                {
                    connection.Close();
                }
                DataTable tableData = dataset.Tables[0];
                dataGridView1.DataSource = dataset;
                dataGridView1.DataMember = tablica;

                //ovdje upišite imena svih varijabli, tj. imena prvih redova u tablici. VAŽNA JE TOČNOST, INAČE SQL NEĆE RADITI
                listaRedova.Items.Add("Inicijali");
                listaRedova.Items.Add("Puno ime");
                listaRedova.Items.Add("Snaga napada");
                listaRedova.Items.Add("Snaga obrane");
                listaRedova.Items.Add("Lokacija");
                foreach (DataRow item in tableData.Rows)
                {
                    listaStupaca.Items.Add(item["ID_Zapovjednika"]);
                    listaStupaca.Sorted = true;
                }
            }
        }

        private void listaRedova_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndexRedovi = listaRedova.SelectedIndex;
            if (selectedIndexRedovi < 0)
            {
                return;
            }
            string odabraniRed = listaRedova.Items[selectedIndexRedovi].ToString();
            label5.Text = "SELEKTIRANI RED: " + odabraniRed;
        }

        private void listaStupaca_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndexStupci = listaStupaca.SelectedIndex;
            if (selectedIndexStupci < 0)
            {
                return;
            }
            string odabraniStupac = listaStupaca.Items[selectedIndexStupci].ToString();
            label6.Text = "SELEKTIRANI STUPAC: " + odabraniStupac;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form4));
            this.label1 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.button1 = new System.Windows.Forms.Button();
            this.listaTablica = new System.Windows.Forms.DomainUpDown();
            this.listaRedova = new System.Windows.Forms.ListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.novaVrijednost = new System.Windows.Forms.TextBox();
            this.listaStupaca = new System.Windows.Forms.ListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(683, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 24;
            this.label1.Text = "Odaberi tablicu:";
            // 
            // button2
            // 
            this.button2.BackColor = System.Drawing.Color.DodgerBlue;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("Dead Font Walking", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button2.Location = new System.Drawing.Point(855, 204);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(155, 33);
            this.button2.TabIndex = 21;
            this.button2.Text = "Izmjeni\r\npodatke";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Location = new System.Drawing.Point(12, 9);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(665, 267);
            this.dataGridView1.TabIndex = 20;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Firebrick;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("Dead Font Walking", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(855, 243);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(155, 33);
            this.button1.TabIndex = 19;
            this.button1.Text = "Resetiraj sva polja";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // listaTablica
            // 
            this.listaTablica.Location = new System.Drawing.Point(686, 25);
            this.listaTablica.Name = "listaTablica";
            this.listaTablica.ReadOnly = true;
            this.listaTablica.Size = new System.Drawing.Size(159, 20);
            this.listaTablica.TabIndex = 27;
            this.listaTablica.SelectedItemChanged += new System.EventHandler(this.listaTablica_SelectedItemChanged);
            // 
            // listaRedova
            // 
            this.listaRedova.FormattingEnabled = true;
            this.listaRedova.Location = new System.Drawing.Point(686, 64);
            this.listaRedova.Name = "listaRedova";
            this.listaRedova.Size = new System.Drawing.Size(159, 134);
            this.listaRedova.TabIndex = 28;
            this.listaRedova.SelectedIndexChanged += new System.EventHandler(this.listaRedova_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(683, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 29;
            this.label2.Text = "Odaberi red:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(683, 201);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 13);
            this.label3.TabIndex = 30;
            this.label3.Text = "Upiši novu vrijednost:";
            // 
            // novaVrijednost
            // 
            this.novaVrijednost.Location = new System.Drawing.Point(686, 217);
            this.novaVrijednost.Name = "novaVrijednost";
            this.novaVrijednost.Size = new System.Drawing.Size(159, 20);
            this.novaVrijednost.TabIndex = 31;
            // 
            // listaStupaca
            // 
            this.listaStupaca.FormattingEnabled = true;
            this.listaStupaca.Location = new System.Drawing.Point(851, 64);
            this.listaStupaca.Name = "listaStupaca";
            this.listaStupaca.Size = new System.Drawing.Size(159, 134);
            this.listaStupaca.TabIndex = 32;
            this.listaStupaca.SelectedIndexChanged += new System.EventHandler(this.listaStupaca_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(848, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 13);
            this.label4.TabIndex = 33;
            this.label4.Text = "Odaberi stupac:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(686, 244);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 13);
            this.label5.TabIndex = 34;
            this.label5.Text = "SELEKTIRANI RED: -";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(686, 263);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(132, 13);
            this.label6.TabIndex = 35;
            this.label6.Text = "SELEKTIRANI STUPAC: -";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::WindowsFormsApplication1.Properties.Resources.Umbrella;
            this.pictureBox1.Location = new System.Drawing.Point(-37, -32);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(167, 134);
            this.pictureBox1.TabIndex = 36;
            this.pictureBox1.TabStop = false;
            // 
            // Form4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(1022, 286);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.listaStupaca);
            this.Controls.Add(this.novaVrijednost);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.listaRedova);
            this.Controls.Add(this.listaTablica);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.pictureBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1038, 325);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(1038, 325);
            this.Name = "Form4";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Izmjena podataka";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
