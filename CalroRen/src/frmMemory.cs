using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CalroRen
{
	/// <summary>
	/// Summary description for frmMemory.
	/// </summary>
	public class frmMemory : System.Windows.Forms.Form
	{
		#region Constructor & Destructor
		protected frmMemory()
		{
		}

		public frmMemory(WolfGrid wolfGrid, int start, int size, int length)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.wolfGrid = wolfGrid;
			
			txtStart.Text = start.ToString();
			this.size = size;
			switch(size)
			{
				case(1):
					rbtOne.Checked = true;
					break;
				case(2):
					rbtTwo.Checked = true;
					break;
				case(4):
					rbtFour.Checked = true;
					break;
			}
			txtLength.Text = length.ToString();
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnDone;
		private System.Windows.Forms.Button btnWrite;
		private NumericOnly txtStart;
		private NumericOnly txtEnd;
		private NumericOnly txtLength;
		private FloatOnly txtValue;
		private FloatOnly txtInc;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rbtOne;
		private System.Windows.Forms.RadioButton rbtTwo;
		private System.Windows.Forms.RadioButton rbtFour;
		private int size;
	    /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox grpSpecify;
		private System.Windows.Forms.RadioButton rbtEnd;
		private System.Windows.Forms.RadioButton rbtLength;
		private WolfGrid wolfGrid;
       
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.btnDone = new System.Windows.Forms.Button();
			this.btnWrite = new System.Windows.Forms.Button();
			this.txtStart = new CalroRen.NumericOnly();
			this.txtEnd = new CalroRen.NumericOnly();
			this.txtLength = new CalroRen.NumericOnly();
			this.txtValue = new CalroRen.frmMemory.FloatOnly();
			this.txtInc = new CalroRen.frmMemory.FloatOnly();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.rbtFour = new System.Windows.Forms.RadioButton();
			this.rbtTwo = new System.Windows.Forms.RadioButton();
			this.rbtOne = new System.Windows.Forms.RadioButton();
			this.grpSpecify = new System.Windows.Forms.GroupBox();
			this.rbtLength = new System.Windows.Forms.RadioButton();
			this.rbtEnd = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			this.grpSpecify.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Start:";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(24, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "End:";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(24, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "Length:";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(24, 96);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 16);
			this.label4.TabIndex = 3;
			this.label4.Text = "Value:";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(24, 120);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 16);
			this.label5.TabIndex = 4;
			this.label5.Text = "Increment:";
			// 
			// btnDone
			// 
			this.btnDone.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDone.Location = new System.Drawing.Point(168, 184);
			this.btnDone.Name = "btnDone";
			this.btnDone.TabIndex = 13;
			this.btnDone.Text = "Exit";
			this.btnDone.Click += new System.EventHandler(this.OnClose);
			// 
			// btnWrite
			// 
			this.btnWrite.Location = new System.Drawing.Point(80, 184);
			this.btnWrite.Name = "btnWrite";
			this.btnWrite.TabIndex = 12;
			this.btnWrite.Text = "Write";
			this.btnWrite.Click += new System.EventHandler(this.OnWrite);
			// 
			// txtStart
			// 
			this.txtStart.Location = new System.Drawing.Point(104, 24);
			this.txtStart.Name = "txtStart";
			this.txtStart.Size = new System.Drawing.Size(48, 20);
			this.txtStart.TabIndex = 5;
			this.txtStart.Text = "0";
			this.txtStart.TextChanged += new System.EventHandler(this.OnStartChanged);
			// 
			// txtEnd
			// 
			this.txtEnd.Enabled = false;
			this.txtEnd.Location = new System.Drawing.Point(104, 48);
			this.txtEnd.Name = "txtEnd";
			this.txtEnd.Size = new System.Drawing.Size(48, 20);
			this.txtEnd.TabIndex = 6;
			this.txtEnd.Text = "0";
			this.txtEnd.TextChanged += new System.EventHandler(this.OnEndChanged);
			// 
			// txtLength
			// 
			this.txtLength.Location = new System.Drawing.Point(104, 72);
			this.txtLength.Name = "txtLength";
			this.txtLength.Size = new System.Drawing.Size(48, 20);
			this.txtLength.TabIndex = 7;
			this.txtLength.Text = "0";
			this.txtLength.TextChanged += new System.EventHandler(this.OnLengthChanged);
			// 
			// txtValue
			// 
			this.txtValue.Location = new System.Drawing.Point(104, 96);
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(48, 20);
			this.txtValue.TabIndex = 8;
			this.txtValue.Text = "0";
			this.txtValue.TextChanged += new System.EventHandler(this.OnValueChanged);
			// 
			// txtInc
			// 
			this.txtInc.Location = new System.Drawing.Point(104, 120);
			this.txtInc.Name = "txtInc";
			this.txtInc.Size = new System.Drawing.Size(48, 20);
			this.txtInc.TabIndex = 9;
			this.txtInc.Text = "0";
			this.txtInc.TextChanged += new System.EventHandler(this.OnIncrementChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbtFour);
			this.groupBox1.Controls.Add(this.rbtTwo);
			this.groupBox1.Controls.Add(this.rbtOne);
			this.groupBox1.Location = new System.Drawing.Point(168, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(80, 96);
			this.groupBox1.TabIndex = 10;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Size";
			// 
			// rbtFour
			// 
			this.rbtFour.Enabled = false;
			this.rbtFour.Location = new System.Drawing.Point(8, 64);
			this.rbtFour.Name = "rbtFour";
			this.rbtFour.Size = new System.Drawing.Size(64, 24);
			this.rbtFour.TabIndex = 2;
			this.rbtFour.Text = "4 Bytes";
			// 
			// rbtTwo
			// 
			this.rbtTwo.Location = new System.Drawing.Point(8, 40);
			this.rbtTwo.Name = "rbtTwo";
			this.rbtTwo.Size = new System.Drawing.Size(64, 24);
			this.rbtTwo.TabIndex = 1;
			this.rbtTwo.Text = "2 Bytes";
			this.rbtTwo.Click += new System.EventHandler(this.OnClickTwo);
			// 
			// rbtOne
			// 
			this.rbtOne.Checked = true;
			this.rbtOne.Location = new System.Drawing.Point(8, 16);
			this.rbtOne.Name = "rbtOne";
			this.rbtOne.Size = new System.Drawing.Size(56, 24);
			this.rbtOne.TabIndex = 0;
			this.rbtOne.TabStop = true;
			this.rbtOne.Text = "1 Byte";
			this.rbtOne.Click += new System.EventHandler(this.OnClickOne);
			// 
			// grpSpecify
			// 
			this.grpSpecify.Controls.Add(this.rbtLength);
			this.grpSpecify.Controls.Add(this.rbtEnd);
			this.grpSpecify.Location = new System.Drawing.Point(168, 112);
			this.grpSpecify.Name = "grpSpecify";
			this.grpSpecify.Size = new System.Drawing.Size(80, 64);
			this.grpSpecify.TabIndex = 11;
			this.grpSpecify.TabStop = false;
			this.grpSpecify.Text = "Specify";
			// 
			// rbtLength
			// 
			this.rbtLength.Checked = true;
			this.rbtLength.Location = new System.Drawing.Point(8, 40);
			this.rbtLength.Name = "rbtLength";
			this.rbtLength.Size = new System.Drawing.Size(64, 16);
			this.rbtLength.TabIndex = 1;
			this.rbtLength.TabStop = true;
			this.rbtLength.Text = "Length";
			this.rbtLength.Click += new System.EventHandler(this.OnClickSpecify);
			// 
			// rbtEnd
			// 
			this.rbtEnd.Location = new System.Drawing.Point(8, 16);
			this.rbtEnd.Name = "rbtEnd";
			this.rbtEnd.Size = new System.Drawing.Size(64, 16);
			this.rbtEnd.TabIndex = 0;
			this.rbtEnd.Text = "End";
			this.rbtEnd.Click += new System.EventHandler(this.OnClickSpecify);
			// 
			// frmMemory
			// 
			this.AcceptButton = this.btnWrite;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnDone;
			this.ClientSize = new System.Drawing.Size(262, 212);
			this.Controls.Add(this.grpSpecify);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.txtInc);
			this.Controls.Add(this.txtValue);
			this.Controls.Add(this.txtLength);
			this.Controls.Add(this.txtEnd);
			this.Controls.Add(this.txtStart);
			this.Controls.Add(this.btnWrite);
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMemory";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Memory Fill";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.OnLoad);
			this.groupBox1.ResumeLayout(false);
			this.grpSpecify.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void OnClose(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void OnWrite(object sender, System.EventArgs e)
		{
			byte[] data = null;
			ushort start = ushort.Parse(txtStart.Text);
			ushort length = ushort.Parse(txtLength.Text);
			if(rbtEnd.Checked)
			{
				// Cells covered from start through end inclusive, e.g. start 100, end 104, size 2
				// gives (104 + 2 - 100) / 2 = 3 cells at 100, 102 and 104.
				length = (ushort)((ushort.Parse(txtEnd.Text) + size - ushort.Parse(txtStart.Text))/size);
			}
			float inc = float.Parse(txtInc.Text);
			float valueOne = float.Parse(txtValue.Text);
			float valueTwo = float.Parse(txtValue.Text);
			byte[] allData = new byte[length * size];

			for(int i = 0; i < length; i++)
			{
				if(rbtOne.Checked)
				{
					float value = valueOne + i * inc;
					// Clamp before the cast so an out-of-range value saturates at the cell limits
					// instead of wrapping.
					if(value > 255) value = 255;
					if(value < 0) value = 0;
					// Math.Round with no mode rounds halves to even, so 2.5 becomes 2 and 3.5
					// becomes 4.
					byte valueByte = (byte)Math.Round(value,0);
					data = new byte[1]{valueByte};
				}
				else if(rbtTwo.Checked)
				{
					float value = valueTwo + i * inc;
					if(value > 65535) value = 65535;
					if(value < 0) value = 0;
					ushort valueUshort = (ushort)Math.Round(value,0);
					byte[] temp = BitConverter.GetBytes(valueUshort);
					data = new byte[2];
					// BitConverter gives the low byte first on little-endian Windows, so the two
					// bytes are swapped to store the high byte first, e.g. 0x1234 becomes 0x12,
					// 0x34.
					data[1] = temp[0];
					data[0] = temp[1];
				}
				else if(rbtFour.Checked)
				{
					double value = valueTwo + (double)i * inc;
					if(value > uint.MaxValue) value = uint.MaxValue;
					if(value < 0) value = 0;
					// High byte first, as for two-byte cells.
					data = BitConverter.GetBytes((uint)Math.Round(value,0));
					Array.Reverse(data);
				}
				// Cell i goes at byte offset i * size in the block.
				Array.Copy(data,0,allData,i * size,size);
			}
			// The whole range is queued as one block starting at the start address.
			WolfGrid.OnAddToQueueWrapper(start,allData);				
		}
		
		private void OnValueChanged(object sender, System.EventArgs e)
		{
			if(txtValue.Text.Length != 0)
			{
				if(PribeRa.PribeRaGeneral.IsDecimal(txtValue.Text) && float.TryParse(txtValue.Text, out float convert))
				{
					// Write follows the address fields again, as when they were last edited.
					OnStartChanged(sender, e);
					if(rbtOne.Checked)
					{
						if(convert > 255)
						{
							// Writing the capped text raises TextChanged again, which then sees
							// the capped value.
							convert = 255;
							txtValue.Text = convert.ToString();
						}
					}
					if(rbtTwo.Checked)
					{
						if(convert > 65535)
						{
							convert = 65535;
							txtValue.Text = convert.ToString();
						}
					}
				}
				else
				{
					btnWrite.Enabled = false;
				}
			}
			else
			{
				// An empty box is reset to "0" so later parsing always has digits.
				txtValue.Text = "0";
			}	
		}

		private void OnClickSpecify(object sender, System.EventArgs e)
		{
			if(rbtEnd.Checked)
			{
				txtEnd.Enabled = true;
				txtLength.Enabled = false;
			}
			if(rbtLength.Checked)
			{
				txtLength.Enabled = true;
				txtEnd.Enabled = false;
			}
		}

		private void OnLoad(object sender, System.EventArgs e)
		{
			LoadOrLength();
		}

		private void LoadOrLength()
		{
			if(rbtLength.Checked)
			{
				int end = (int)(double.Parse(txtStart.Text) + (double.Parse(txtLength.Text) * size) - size);
				txtEnd.Text = end.ToString();
			}
		}

		private void OnLengthChanged(object sender, System.EventArgs e)
		{
			if(rbtLength.Checked)
			{
				double length = 0;
				if(txtLength.Text.Length != 0)
					length = double.Parse(txtLength.Text);
				double start = 0;
				if(txtStart.Text.Length != 0)
					start = double.Parse(txtStart.Text);
				// End is the address of the last cell, not one past it, e.g. start 100, length 3,
				// size 2 gives 100 + 6 - 2 = 104.
				int end = (int)start + (int)(length * size) - size;
				txtEnd.Text = end.ToString();
				btnWrite.Enabled = ((length>0) ? true : false);
				if(btnWrite.Enabled)
				{
					if((((end - start)%size) != 0) && (size != 1))
					{
						btnWrite.Enabled = false;
					}
					else if((txtLength.Text.Length == 0) || (txtStart.Text.Length == 0))
					{
						btnWrite.Enabled = false;
					}
					else
						btnWrite.Enabled = true;
				}
			}
		}

		private void OnEndChanged(object sender, System.EventArgs e)
		{
			if(rbtEnd.Checked)
			{
				double end = 0;
				if(txtEnd.Text.Length != 0)
					end = double.Parse(txtEnd.Text);
				double start = 0;
				if(txtStart.Text.Length != 0)
					start = double.Parse(txtStart.Text);
				int length = (((int)end - (int)start) + size)/size;
				txtLength.Text = length.ToString();
				btnWrite.Enabled = ((length>0) ? true : false);
				if(btnWrite.Enabled)
				{
					// For two-byte cells the span must be a whole number of cells, e.g. start 100,
					// end 103 gives 3 % 2, so Write is disabled.
					if((((end - start)%size) != 0) && (size != 1))
					{
						btnWrite.Enabled = false;
					}
					else if((txtEnd.Text.Length == 0) || (txtStart.Text.Length == 0))
					{
						btnWrite.Enabled = false;
					}
					else
						btnWrite.Enabled = true;
				}
			}
		}

		private void OnStartChanged(object sender, System.EventArgs e)
		{
			// Each handler returns at once unless its own radio button is checked, so only the
			// derived field is recomputed.
			OnLengthChanged(sender, e);
			OnEndChanged(sender, e);
		}

		private void OnClickOne(object sender, System.EventArgs e)
		{
			// Size is set first because both recomputations read it.
			size = 1;
			OnLengthChanged(sender, e);
			OnEndChanged(sender, e);
		}

		private void OnClickTwo(object sender, System.EventArgs e)
		{
			size = 2;
			OnLengthChanged(sender, e);
			OnEndChanged(sender, e);
		}

		private void OnIncrementChanged(object sender, System.EventArgs e)
		{
			if(txtInc.Text.Length != 0)
			{
				if(PribeRa.PribeRaGeneral.IsDecimal(txtInc.Text))
					OnStartChanged(sender, e);
				else
					btnWrite.Enabled = false;
			}
			else
			{
				txtInc.Text = "0";
			}			
		}

		public class FloatOnly : TextBox
		{
			protected override void OnKeyPress(KeyPressEventArgs e)
			{
				// Allows digits, backspace (8), minus and the decimal point; any other key is
				// swallowed.
				if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '-' && e.KeyChar != '.')
					e.Handled = true;
			}
		}
	}
}
