/*
 * Exports one data source's stored values within a chosen time span to a delimited text file. Load
 * sets the period to the last 24 hours and builds a three-entry file filter. Browse suggests a
 * file name from the source name and the dates, and records the chosen type. The OK override
 * validates the input, fetches the values from the server, asks for confirmation and writes one
 * line per value, using the filter index picked in the save dialog as the separator choice.
 */
namespace WelreRel.Client.GUI
{
    using System;
    using System.IO;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Globalization;
    using WelreRel.Common.Entities;

	public partial class frmDataSourceExport : frmDialogBase
	{
		#region Fields (3)

        private Server _server;
        private WelreRel.Common.Entities.DataSource _dataSource;
		/// <summary>
		/// Replaced by the constructor argument. Used for the value query, while _dataSource
		/// supplies only the suggested file name.
		/// </summary>
		private int _dataSourceID = -1;

		#endregion Fields

		#region Constructors (1)

        public frmDataSourceExport(Int32 dataSourceID)
		{
			InitializeComponent();
			this.HasApplyButton = false;
            this._server = Server.Instance;
			this._dataSourceID = dataSourceID;
			// May be null if the server finds no match. Browse then keeps whatever file name the
			// dialog already has.
			this._dataSource = _server.GetDataSourceByID(dataSourceID);
		}

		#endregion Constructors

		#region Methods (5)

		// Private Methods (4) 

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			if (this._dataSource != null)
			{
				this.saveFileDialog1.FileName = this._dataSource.Name + "_" + this.GetFileDateTimeString(this.dateFrom.Value) + "_-_" + this.GetFileDateTimeString(this.dateTo.Value);
			}

			if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				this.txtFilename.Text = this.saveFileDialog1.FileName;
				// FilterIndex is 1-based and follows the order of the filter built in Load, which
				// is why the enum starts at 1.
				switch ((eFileType)this.saveFileDialog1.FilterIndex)
				{
					case eFileType.TabSeparated:
						this.lblFileType.Text = this._clientSettings.GetLanguageString("lblTabSeparatedFile");
						break;
					case eFileType.SemicolonSeparated:
						this.lblFileType.Text = this._clientSettings.GetLanguageString("lblSemicolonSeparatedFile");
						break;
					case eFileType.CommaSeparated:
						this.lblFileType.Text = this._clientSettings.GetLanguageString("lblCommaSeparatedFile");
						break;
				}
			}
		}

		private string GetFileDateTimeString(DateTime date)
		{
			string fileDateTime = date.ToString("yyyyMMdd");
			// Time is added only when the hour or minute is non-zero. Midnight gives only
			// yyyyMMdd, and 14:05 adds "_1405". Seconds are ignored.
			if (date.Hour > 0 || date.Minute > 0)
			{
				fileDateTime += "_" + date.ToString("HHmm");
			}

			return fileDateTime;
		}

		private void frmDataSourceExport_Load(object sender, System.EventArgs e)
		{
			try
			{
				Cursor.Current = Cursors.WaitCursor;

				this.Title = this._clientSettings.GetLanguageString("frmDataSourceExport");

				this.dateTo.Value = DateTime.Now;
				this.dateFrom.Value = DateTime.Now.AddHours(-24);

				this.lblFileType.Text = "";
				// The order of the entries must match eFileType: tab is 1, semicolon is 2 and
				// comma is 3.
				this.saveFileDialog1.Filter = this._clientSettings.GetLanguageString("lblTabSeparatedFile") + "|*.txt|" +
					this._clientSettings.GetLanguageString("lblSemicolonSeparatedFile") + "|*.txt|" +
					this._clientSettings.GetLanguageString("lblCommaSeparatedFile") + "|*.csv";
			}
			catch (Exception ex)
			{
				ErrHandler.Instance.LogError("An error occured when loading Data Source Export window", ex);
				this.Close();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		private enum eFileType
		{
			TabSeparated = 1,
			SemicolonSeparated = 2,
			CommaSeparated = 3
		}

		private bool ValidateInput(out string errMsg)
		{
			bool validInput = true;
			errMsg = "";

			// Equal dates are rejected as well. Both checks run, so the two messages may be joined
			// with no separator between them.
			if (this.dateFrom.Value >= this.dateTo.Value)
			{
				errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceExportDateToMustBeGreatedThanDateFrom");
				validInput = false;
			}

			if (this.txtFilename.Text.Trim().Length == 0)
			{
				errMsg += this._clientSettings.GetLanguageString("infoErrDataSourceExportFilenameCannotBeEmpty");
				validInput = false;
			}

			return validInput;
		}

        protected override void OKButtonClicked()
		{
			try
			{
				string errMsg;
				if (!this.ValidateInput(out errMsg))
				{
					this.infoControl1.ShowMsg(this._clientSettings.GetLanguageString("infoErrInvalidInputCorrect"), errMsg, SystemIcons.Exclamation, 10000);
					return;
				}

				Cursor.Current = Cursors.WaitCursor;
				DataSourceValue[] dataSourceValues = this._server.ServiceClient.GetDataSourceValuesByDataSourceIdAndPeriod(this._dataSourceID, this.dateFrom.Value, this.dateTo.Value);
				int nrOfvalues = dataSourceValues.Length;

				if (nrOfvalues > 0)
				{
					// Any answer other than Yes, including Cancel, returns and leaves the dialog
					// open.
					if (MessageBox.Show(String.Format(this._clientSettings.GetLanguageString("msgDataSourceExportValues"), nrOfvalues, this.txtFilename.Text), Application.ProductName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
					{
						return;
					}
				}
				else
				{
					errMsg = this._clientSettings.GetLanguageString("infoErrDataSourceExportNoData");
					this.infoControl1.ShowMsg(this._clientSettings.GetLanguageString("infoErrInvalidInputCorrect"), errMsg, SystemIcons.Exclamation, 10000);
					return;
				}

				Cursor.Current = Cursors.WaitCursor;

				// Read from the save dialog, which is 1 (tab) unless the user picked another entry
				// while browsing.
				eFileType fileType = (eFileType)this.saveFileDialog1.FilterIndex;
				// The file is opened only after confirmation, and the writer is closed even if
				// writing fails.
				using (StreamWriter f = new StreamWriter(this.txtFilename.Text))
				{
					foreach (DataSourceValue dataSourceValue in dataSourceValues)
					{
						// Uses the current culture's short date and long time, followed by the
						// separator for the chosen type.
						string outputLine = dataSourceValue.Timestamp.ToShortDateString() + " " + dataSourceValue.Timestamp.ToLongTimeString();
						switch (fileType)
						{
							case eFileType.CommaSeparated:
								outputLine += ",";
								break;
							case eFileType.SemicolonSeparated:
								outputLine += ";";
								break;
							case eFileType.TabSeparated:
								outputLine += "\t";
								break;
						}

						double doubleVal;
						if (Helper.DoubleTryParseMultiCulture(dataSourceValue.Value, out doubleVal))
						{
							if (this.rbtnNumFormatDot.Checked)
							{
								// The dot option uses the invariant culture, so 21.5 is written
								// with a dot whatever the regional settings are.
								outputLine += doubleVal.ToString(CultureInfo.InvariantCulture);
							}
							else
							{
								string numText = doubleVal.ToString();
								// With the regional format, a comma-decimal number such as "21,5"
								// is quoted in comma-separated files so it stays in one field.
								outputLine += (fileType == eFileType.CommaSeparated && numText.Contains(",")) ? "\"" + numText + "\"" : numText;
							}
						}
						else
						{
							// Values that don't parse as numbers are written in quotes, unchanged.
							outputLine += "\"" + dataSourceValue.Value + "\"";
						}

						// write line to file
						f.WriteLine(outputLine);

					}
				}

				this.Close();
			}
			catch (Exception ex)
			{
				// Errors from the query or the file write are logged and the dialog is closed.
				ErrHandler.Instance.LogError("An error occured when saving values to file", ex);
				this.Close();
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		#endregion Methods
	}
}
