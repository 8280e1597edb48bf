/*
 * Event handlers and helpers for the main form's signature tab, the fill tab where one book is
 * edited, the page thumbnail list and three paged tables (connection configurations, signatures
 * and documents). Much of the state is shared: `_book` is the book being edited and `_validator`
 * holds its field rules, while each table keeps a `_curPage…` counter and a `PAGE_SIZE_…` value.
 * Choosing a document sets `_book` and then calls `EditBook`, which resets the document-type
 * combo. The combo's change handler then swaps the validator, rebuilds the field controls and
 * syncs OCR values into them. Each table refresh takes one page slice and calls `RenderPagePanel`,
 * whose buttons set the page counter and call the same refresh again.
 */
using AxFiScnLib;
using Model.Data;
using Model.Extension;
using Model.Logging;
using Model.Pattern;
using Model.Settings;
using Newtonsoft.Json;
using PresentationControls;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace View
{
	public partial class Form1 : Form
	{

		/// <summary>
		/// Custom-paints only green cells, which `UpdateOldConfigureTable` uses to mark the active
		/// row. The cell is painted normally, then window-coloured bands are drawn over its edges
		/// so the green looks inset. The side bands are `Padding.Left` wide and the top and bottom
		/// bands are `Padding.Bottom` high. Example: a 100x20 cell with left padding 4 and bottom
		/// padding 3 shows green from x+4 to x+96 and from y+3 to y+17.
		/// </summary>
		private void dataGridOldConnect_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.CellStyle.BackColor == Color.Green)
			{
				int cellPadingLeft = e.CellStyle.Padding.Left;
				int cellPadingBottom = e.CellStyle.Padding.Bottom;
				int cellWidth = e.CellBounds.Width;
				int cellHeight = e.CellBounds.Height;
				int cellX = e.CellBounds.X;
				int cellY = e.CellBounds.Y;
				e.PaintBackground(e.ClipBounds, true);
				e.PaintContent(e.CellBounds);
				Brush brush = SystemBrushes.Window;
				e.Graphics.FillRectangle(brush, cellX, cellY, cellPadingLeft, cellHeight);
				e.Graphics.FillRectangle(brush, cellX + cellWidth - cellPadingLeft, cellY, cellPadingLeft, cellHeight);
				e.Graphics.FillRectangle(brush, cellX, cellY, cellWidth, cellPadingBottom);
				e.Graphics.FillRectangle(brush, cellX, cellY + cellHeight - cellPadingBottom, cellWidth, cellPadingBottom);
				// Setting `Handled` keeps the grid from doing its default painting, which would
				// cover the bands.
				e.Handled = true;
			}
		}

		private void btnAddSignature_Click(object sender, EventArgs e)
		{
			// The token is upper-cased before it is validated, and it is stored in that form.
			string tokenKey = this.tbToken.Text.ToUpper();
			string pathImage = this.tbImagePath.Text;
			if (!this._signManager.IsTokenValid(tokenKey))
			{
				Model.Logging.Message.Error("Token không hợp lệ", null);
				return;
			}
			// The path must exist and end in .jpg, .jpeg or .png, compared without regard to case.
			// "SIGN.PNG" passes and "sign.gif" fails. On any failure an error is shown and no
			// signature is created.
			if (!File.Exists(pathImage) || (!pathImage.ToLower().EndsWith(".jpg") && !pathImage.ToLower().EndsWith(".jpeg") && !pathImage.ToLower().EndsWith(".png")))
			{
				Model.Logging.Message.Error("Đường dẫn ảnh chữ kí không hợp lệ", null);
				return;
			}
			Signature signature = new Signature();
			signature.PathImage = pathImage;
			signature.Token = tokenKey;
			// A new signature is only handed to the manager after both checks pass.
			this._signManager.Active(signature);
		}

		/// <summary>
		/// The dialog has no filter, so any path is written to the textbox. Only an existing jpg,
		/// jpeg or png file replaces the preview; for any other choice the previous preview stays.
		/// </summary>
		private void btnSelectPathImage_Click(object sender, EventArgs e)
		{
			OpenFileDialog fileDialog = new OpenFileDialog();
			if (fileDialog.ShowDialog() == DialogResult.OK)
			{
				string selectedPath = fileDialog.FileName;
				this.tbImagePath.Text = selectedPath;
				if (File.Exists(selectedPath) && (selectedPath.ToLower().EndsWith(".jpg") || selectedPath.ToLower().EndsWith(".jpeg") || selectedPath.ToLower().EndsWith(".png")))
				{
					Image image = CreateThumbnailImageByOriginImage(selectedPath, 60, 40);
					this.ptbSignature.Image = image;
				}
			}
		}

		/// <summary>
		/// With auto-sign checked, the manual sign button is hidden and the middle column collapses
		/// to 0, leaving two 50% columns. Unchecking restores three equal columns. The manager's
		/// `AutoSign` flag follows the checkbox.
		/// </summary>
		private void cbDefaultSignBook_CheckedChanged(object sender, EventArgs e)
		{
			this.btnSignDocument.Visible = !this.cbDefaultSignBook.Checked;
			if (this.cbDefaultSignBook.Checked)
			{
				this.tbButtonsActionFields.ColumnStyles[0].Width = 50f;
				this.tbButtonsActionFields.ColumnStyles[1].Width = 0f;
				this.tbButtonsActionFields.ColumnStyles[2].Width = 50f;
			}
			else
			{
				this.tbButtonsActionFields.ColumnStyles[0].Width = 33.3333321f;
				this.tbButtonsActionFields.ColumnStyles[1].Width = 33.3333321f;
				this.tbButtonsActionFields.ColumnStyles[2].Width = 33.3333321f;
			}
			this._signManager.AutoSign = this.cbDefaultSignBook.Checked;
		}

		private void upDownPageSignature_ValueChanged(object sender, EventArgs e)
		{
			this.PAGE_SIZE_SIGNATURE = (int)this.upDownPageSignature.Value;
			// Paging restarts at page 1 because the old page may no longer exist. Example: 12
			// signatures shown on page 3 at size 5 have only 2 pages at size 10.
			this._curPageSignature = 1;
			this.UpdateSignatureTable();
		}

		/// <summary>
		/// Row index -1 is the header row and is ignored. A grid row is mapped to the full
		/// signature list as (page-1)*size+row. For example, row 1 on page 2 at size 5 is signature
		/// 6.
		/// </summary>
		private void datagridSignatureOption_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			int column = e.ColumnIndex;
			if (e.RowIndex != -1)
			{
				if (column == this.headerSelectSignature.Index)
				{
					Logger.Debug(string.Format("Select signature {0}", e.RowIndex));
					int selectedIndex = (this._curPageSignature - 1) * this.PAGE_SIZE_SIGNATURE + e.RowIndex;
					this._signManager.Active(selectedIndex);
				}
				else
				{
					if (column == this.headerDeleteSignature.Index)
					{
						Logger.Debug(string.Format("Delete signature {0}", e.RowIndex));
						int selectCell = (this._curPageSignature - 1) * this.PAGE_SIZE_SIGNATURE + e.RowIndex;
						// The active signature cannot be deleted. Any other signature needs a Yes
						// in the confirmation box, and the table is redrawn after it is deleted.
						List<Signature> signatures = this._signManager.GetAllSignatures();
						if (signatures[selectCell].IsActive)
						{
							Model.Logging.Message.Error("Chữ ký đang sử dụng không thể xóa!", null);
						}
						else
						{
							if (MessageBox.Show("Bạn có chấc muốn xóa chữ ký này?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
							{
								// The log shows the 1-based number.
								Logger.Debug(string.Format("Delete configure {0}", selectCell + 1));
								this._signManager.DeleteSignature(selectCell);
								this.UpdateSignatureTable();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Paints the green active-signature cell with the same inset bands as
		/// `dataGridOldConnect_CellPainting`.
		/// </summary>
		private void datagridSignatureOption_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.CellStyle.BackColor == Color.Green)
			{
				int cellPadingLeft = e.CellStyle.Padding.Left;
				int cellPadingBottom = e.CellStyle.Padding.Bottom;
				int cellWidth = e.CellBounds.Width;
				int cellHeight = e.CellBounds.Height;
				int cellX = e.CellBounds.X;
				int cellY = e.CellBounds.Y;
				e.PaintBackground(e.ClipBounds, true);
				e.PaintContent(e.CellBounds);
				Brush brush = SystemBrushes.Window;
				e.Graphics.FillRectangle(brush, cellX, cellY, cellPadingLeft, cellHeight);
				e.Graphics.FillRectangle(brush, cellX + cellWidth - cellPadingLeft, cellY, cellPadingLeft, cellHeight);
				e.Graphics.FillRectangle(brush, cellX, cellY, cellWidth, cellPadingBottom);
				e.Graphics.FillRectangle(brush, cellX, cellY + cellHeight - cellPadingBottom, cellWidth, cellPadingBottom);
				e.Handled = true;
			}
		}

		/// <summary>
		/// A selection change also fires while the selection is empty, and that case is skipped.
		/// The first selected item's text is the book name. `_book` must be set before `EditBook`,
		/// because `EditBook` reads the field.
		/// </summary>
		private void listViewDocument_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.listViewDocument.SelectedItems.Count != 0)
			{
				string docName = this.listViewDocument.SelectedItems[0].Text;
				this._book = this._document.GetBookFromName(docName);
				this.EditBook(this._book);
			}
		}

		private void btnStatusOCR_Click(object sender, EventArgs e)
		{
			if (this._book != null)
			{
				// OCR is started only for a Fail or Free state. Any other state, or having no
				// book, does nothing.
				if (this._book.Property.OcrState == PropertyState.Fail || this._book.Property.OcrState == PropertyState.Free)
				{
					this._book.GetOcrFields();
				}
			}
		}

		private void cbbTypeDocument_SelectedValueChanged(object sender, EventArgs e)
		{
			// Index -1 occurs when `EditBook` clears the combo, so no validator change happens
			// then.
			if (this.cbbTypeDocument.SelectedIndex >= 0)
			{
				Handler.InvokeUI(this, delegate
				{
					// The field panel is hidden while `InitFieldsBox` rebuilds it for the new
					// validator. It is shown again only when a book is loaded, after that book's
					// OCR values are synced under the new type key.
					this.fpFillFields.Visible = false;
					TypeDocument typeDoc = (TypeDocument)this.cbbTypeDocument.SelectedItem;
					Logger.Debug("Change validator to " + typeDoc.NameDocument);
					this._validator = this._validatorManager.GetValidator(typeDoc.Key);
					this.InitFieldsBox();
					if (this._book != null)
					{
						this._book.SyncOcrToManual(typeDoc.Key);
						this.SetWarningOCR();
						this.fpFillFields.Visible = true;
					}
				});
			}
		}

		private void fpFillFields_SizeChanged(object sender, EventArgs e)
		{
			// The OCR button spans the panel, and each field control is 40 px narrower; a 400 px
			// panel gives 360 px controls.
			this.btnStatusOCR.Width = this.fpFillFields.Width;
			foreach (Control control in this.fpFillFields.Controls)
			{
				control.Width = this.fpFillFields.Width - 40;
			}
		}

		private void btnSubmit_Click(object sender, EventArgs e)
		{
			Logger.Debug("Submit field button clicked");
			// The single current book is wrapped in a list so it uses the same submit path as
			// several books.
			this.SubmitListBook(new List<Book>
			{
				this._book
			});
		}

		private void btnSignDocument_Click(object sender, EventArgs e)
		{
			Logger.Debug("Mark sign " + this._book.Name);
			if (this._signManager.CurrentSignature == null)
			{
				Model.Logging.Message.Error("Chưa chọn chữ kí", null);
			}
			else
			{
				// A new `Signature` built from the current one is attached to the book. If no
				// signature is chosen, an error is shown instead.
				this._book.Property.SignForBook = new Signature(this._signManager.CurrentSignature);
				MessageBox.Show("Kí số văn bản thành công", "Kí số", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// A save needs a validator, inputs that pass `IsPageValid` and a loaded book. Each field's
		/// name comes from its label's `Tag`. A field missing from `Manuals` is first created from
		/// the validator's template, so every edited field ends up with an entry.
		/// </summary>
		private void btnSavePageProperty_Click(object sender, EventArgs e)
		{
			if (this._validator == null)
			{
				Logger.Error("No validator");
			}
			else
			{
				if (!this.IsPageValid())
				{
					Model.Logging.Message.Error("Trường không hợp lệ", null);
				}
				else
				{
					if (this._book != null)
					{
						Logger.Debug(string.Format("Inputs valid, save property to book {0}", this._book));
						Dictionary<string, EDocField> manuals = this._book.Property.Manuals;
						foreach (ControlFieldText controlField in this._listFieldTextControl)
						{
							string fieldName = controlField.lbFieldName.Tag.ToString();
							string text = controlField.tbFieldText.Text;
							if (!manuals.ContainsKey(fieldName))
							{
								manuals[fieldName] = this._validator.GetEDocFieldFromName(fieldName);
							}
							manuals[fieldName].Value = text;
						}
						foreach (FieldDateTime controlField in this._listFieldDateTime)
						{
							string fieldName = controlField.lbFieldName.Tag.ToString();
							// Dates are written as text using the format the validator gives for
							// that field.
							string format = this._validator.Validator[fieldName].Format;
							string input = controlField.dateTimeField.Value.ToString(format);
							if (!manuals.ContainsKey(fieldName))
							{
								manuals[fieldName] = this._validator.GetEDocFieldFromName(fieldName);
							}
							manuals[fieldName].Value = input;
						}
						foreach (FieldsLookUp controlField in this._listFieldLookUp)
						{
							// A lookup is stored only when an item is selected. It keeps both the
							// selected value and the text shown.
							if (controlField.cbbFieldLookUp.SelectedIndex >= 0)
							{
								string fieldName = controlField.lbFieldName.Tag.ToString();
								if (!manuals.ContainsKey(fieldName))
								{
									manuals[fieldName] = this._validator.GetEDocFieldFromName(fieldName);
								}
								manuals[fieldName].Value = controlField.cbbFieldLookUp.SelectedValue.ToString();
								manuals[fieldName].DisplayValue = controlField.cbbFieldLookUp.Text;
							}
						}
						foreach (FieldComboboxMultichoice controlField in this._listFieldMultichoice)
						{
							string fieldName = controlField.lbFieldName.Tag.ToString();
							string input = "";
							// Checked, non-empty items are joined with each text followed by ";",
							// so A and B give "A;B;". No checks gives "".
							foreach (CheckBoxComboBoxItem item in controlField.cbbmSelectField.CheckBoxItems)
							{
								if (item.Checked && item.Text != "")
								{
									input += item.Text;
									input += ";";
								}
							}
							if (!manuals.ContainsKey(fieldName))
							{
								manuals[fieldName] = this._validator.GetEDocFieldFromName(fieldName);
							}
							manuals[fieldName].Value = input;
						}
						// After a save the book logs an Updated state, is marked Valid and records
						// the id of the chosen document type.
						this._book.Log(DocumentState.Updated);
						this._book.Property.State = LegalState.Valid;
						Logger.Debug("Save " + this._book.Name + " validator " + this.cbbTypeDocument.SelectedValue.ToString());
						this._book.Property.ValidatorId = this.cbbTypeDocument.SelectedValue.ToString();
						MessageBox.Show("Lưu thông tin thành công", "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			}
		}

		private void btnZoomIn_Click(object sender, EventArgs e)
		{
			Logger.Debug("Zoom in");
			// `true` zooms in, and `btnZoomOut_Click` passes `false`.
			this.ZoomInOut(true);
		}

		private void btnZoomOut_Click(object sender, EventArgs e)
		{
			Logger.Debug("Zoom out");
			this.ZoomInOut(false);
		}

		private void btnPrevPage_Click(object sender, EventArgs e)
		{
			if (this.listPageView.SelectedItems.Count != 0)
			{
				int prevIndex = this.listPageView.SelectedItems[0].Index - 1;
				// On the first item the index is -1 and nothing happens. Selecting the new item
				// fires `listPageView_SelectedIndexChanged`, which updates the preview.
				if (prevIndex >= 0 && prevIndex < this.listPageView.Items.Count)
				{
					this.listPageView.Items[prevIndex].Focused = true;
					this.listPageView.Items[prevIndex].Selected = true;
				}
			}
		}

		private void btnNextPage_Click(object sender, EventArgs e)
		{
			if (this.listPageView.SelectedItems.Count != 0)
			{
				int nextIndex = this.listPageView.SelectedItems[0].Index + 1;
				// The selected index is at least 0, so `nextIndex` is at least 1. On the last item
				// it equals the count and nothing happens.
				if (nextIndex > 0 && nextIndex < this.listPageView.Items.Count)
				{
					this.listPageView.Items[nextIndex].Focused = true;
					this.listPageView.Items[nextIndex].Selected = true;
				}
			}
		}

		private void btnReversePages_Click(object sender, EventArgs e)
		{
			this._book.ReverseAllPages();
			// Reordering invalidates OCR results, so the state becomes Fail, which lets
			// `btnStatusOCR_Click` run OCR again. The list is rebuilt with the first page
			// selected.
			this._book.Property.OcrState = PropertyState.Fail;
			this.SetUpListPage(this._book, 0);
		}

		private void btnDeletePage_Click(object sender, EventArgs e)
		{
			if (this.listPageView.SelectedItems.Count != 0)
			{
				// Book pages are numbered from 1 while list items start at 0. Removing page 1
				// marks OCR as Fail.
				int page = this.listPageView.SelectedItems[0].Index + 1;
				this._book.DeletePage(page);
				if (page == 1)
				{
					this._book.Property.OcrState = PropertyState.Fail;
				}
				// The previous page is selected next: deleting page 3 selects list index 1 (page
				// 2), and deleting page 1 selects index 0.
				if (page > 1)
				{
					page--;
				}
				this.SetUpListPage(this._book, page - 1);
			}
		}

		private void btnFullScreen_Click(object sender, EventArgs e)
		{
			if (this.listPageView.SelectedItems.Count != 0)
			{
				int selectedItemIndex = this.listPageView.SelectedItems[0].Index;
				if (selectedItemIndex >= 0 && selectedItemIndex < this.listPageView.Items.Count)
				{
					// `Pages` is keyed from 1, so list index 0 is page 1. The marked image for
					// "all" opens in a modal dialog, which is disposed once it closes.
					Page page = this._book.Pages[selectedItemIndex + 1];
					string fileName = page.GetOcrMarkedFile("all");
					Logger.Debug("Open full screen " + fileName);
					FullScreen fullScreen = new FullScreen(fileName);
					fullScreen.ShowDialog();
					fullScreen.Dispose();
				}
			}
		}

		private void listPageView_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.listPageView.SelectedItems.Count != 0)
			{
				int selectedIndex = this.listPageView.SelectedItems[0].Index;
				if (selectedIndex >= 0)
				{
					Logger.Debug(string.Format("Select page {0}", selectedIndex + 1));
					// The preview and the "Trang n" label both use the 1-based page number.
					this.SetPreviewPage(selectedIndex + 1);
					this.lbCurrentPage.Text = "Trang " + (selectedIndex + 1).ToString();
				}
			}
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			OutputExtension format = (OutputExtension)this.cbbExportFormat.SelectedItem;
			List<Book> listBook = new List<Book>
			{
				this._book
			};
			// Exports only the current book in the chosen format, without properties.
			this.SaveBooks(listBook, format, false);
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			Shutdown();
		}

		private void UpdateOldConfigureTable()
		{
			Logger.Debug("Update Connection table");
			// All of the refresh work runs through `InvokeUI`. The page slice skips (page-1)*size
			// items and takes size. For example, page 2 at size 10 gives list items 10 to 19.
			Handler.InvokeUI(this, delegate
			{
				this._listConfig = this._configManager.GetAllConfigurations();
				List<Configuration> tmp = this._listConfig.Skip((this._curPageConfigs - 1) * this.PAGE_SIZE_CONFIG).Take(this.PAGE_SIZE_CONFIG).ToList();
				this._listDisplayConfig.Clear();
				int indexActive = -1;
				for (int i = 0; i < tmp.Count; i++)
				{
					Configuration conf = tmp[i];
					ConfigurationTableItem item = new ConfigurationTableItem
					{
						ID = conf.Id + 1,
						IP = conf.Ip,
						IsActive = (conf.IsActive ? "Sử dụng" : ""),
						Name = conf.Name
					};
					this._listDisplayConfig.Add(item);
					// If several entries are active, the last one on the page gets the green mark.
					if (conf.IsActive)
					{
						indexActive = i;
					}
				}
				if (indexActive != -1)
				{
					// The green back colour makes `dataGridOldConnect_CellPainting` draw the inset
					// status cell.
					this.dataGridOldConnect.Rows[indexActive].Cells[this.headerStatus.Index].Style.BackColor = Color.Green;
					this.dataGridOldConnect.Rows[indexActive].Cells[this.headerStatus.Index].Style.ForeColor = Color.White;
				}
				// The page buttons are built from the full configuration count, not from the
				// slice.
				this.RenderPagePanel(this._listConfig.Count, this._curPageConfigs, this.fpPagesConfigurations, this.PAGE_SIZE_CONFIG);
			});
		}

		/// <summary>
		/// Works the same way as `UpdateOldConfigureTable`, but for signatures, marking the active
		/// cell with the `headerIsActiveSignature` column.
		/// </summary>
		private void UpdateSignatureTable()
		{
			Logger.Debug("Update Signature table");
			Handler.InvokeUI(this, delegate
			{
				this._listSignature = this._signManager.GetAllSignatures();
				List<Signature> tmp = this._listSignature.Skip((this._curPageSignature - 1) * this.PAGE_SIZE_SIGNATURE).Take(this.PAGE_SIZE_SIGNATURE).ToList();
				this._listDisplaySignature.Clear();
				int indexActive = -1;
				for (int i = 0; i < tmp.Count; i++)
				{
					Signature conf = tmp[i];
					this._listDisplaySignature.Add(new SignatureTableItem(conf));
					if (conf.IsActive)
					{
						indexActive = i;
					}
				}
				if (indexActive != -1)
				{
					this.datagridSignatureOption.Rows[indexActive].Cells[this.headerIsActiveSignature.Index].Style.BackColor = Color.Green;
					this.datagridSignatureOption.Rows[indexActive].Cells[this.headerIsActiveSignature.Index].Style.ForeColor = Color.White;
				}
				this.RenderPagePanel(this._listSignature.Count, this._curPageSignature, this.fpPageSignature, this.PAGE_SIZE_SIGNATURE);
			});
		}

		private void UpdateDashboard(List<Book> sourceData)
		{
			Handler.InvokeUI(this, delegate
			{
				// The total counts every book, whatever the filters.
				this.lbNumberDoc.Text = string.Format("Tổng tài liệu: {0}", this._document.GetAllBooks().Count);
				int dpiFilter = this.trackDPI.Value;
				// Only books whose resolution is at least the trackbar value are kept.
				List<Book> dataFilter = sourceData.FindAll(p => p.Resolution >= dpiFilter);
				if (this.dateTimeFilter.Checked)
				{
					// The date filter keeps a book only if the text of its newest state's Time
					// before the first space equals the chosen day in yyyy-MM-dd form.
					string dateFilter = this.dateTimeFilter.Value.ToString("yyyy-MM-dd");
					Logger.Debug("Filter date: " + dateFilter);
					// Loops over a copy, because removing from `dataFilter` while looping over it
					// would throw.
					foreach (Book book in dataFilter.ToList())
					{
						string timeDoc = book.GetNewestState().Time.Split(new char[] { ' ' })[0];
						if (dateFilter != timeDoc)
						{
							dataFilter.Remove(book);
						}
					}
				}
				DocumentState filterStatus = (DocumentState)this.cbbDocStatus.SelectedValue;
				// DocumentState.None in the status combo means no status filter; otherwise only
				// the last modification's state is compared.
				if (filterStatus != DocumentState.None)
				{
					dataFilter = (from p in dataFilter
					where p.Property.Modifications.Last().State == filterStatus
					select p).ToList();
				}
				List<Book> tmp = dataFilter.Skip((this._curPageDocTable - 1) * this.PAGE_SIZE_DOC_TABLE).Take(this.PAGE_SIZE_DOC_TABLE).ToList();
				// When the slice has the same names in the same order as `_listDoc`, the shown
				// list is left untouched. Otherwise it is rebuilt, leaving out books with no
				// pages.
				bool samePage = tmp.Count == this._listDoc.Count;
				if (samePage)
				{
					for (int i = 0; i < tmp.Count; i++)
					{
						if (!tmp[i].Name.Equals(this._listDoc[i].Name))
						{
							samePage = false;
						}
					}
				}
				if (!samePage)
				{
					this._listDoc.Clear();
					foreach (Book book in tmp)
					{
						if (book.PageCount != 0)
						{
							Logger.Debug("Table document add " + book.Name);
							this._listDoc.Add(new DocGridViewItem(book));
						}
					}
				}
				// The page buttons use the filtered count, which still includes books with no
				// pages.
				this.RenderPagePanel(dataFilter.Count, this._curPageDocTable, this.fpPagesDocumentTable, this.PAGE_SIZE_DOC_TABLE);
			});
		}

		private void RenderPagePanel(int recordCount, int curPage, FlowLayoutPanel fp, int pageSize)
		{
			// The old buttons are disposed first, so with no records the panel is left empty.
			while (fp.Controls.Count > 0)
			{
				// Disposing a control removes it from its parent's `Controls`, so this loop ends.
				fp.Controls[0].Dispose();
			}
			if (recordCount != 0)
			{
				List<PageView> pageViews = new List<PageView>();
				int rangeMax = 5;
				// For example, 23 records at size 5 give 4.6, which rounds up to 5 pages.
				double pageCountReal = (double)((decimal)recordCount / Convert.ToDecimal(pageSize));
				int pageCount = (int)Math.Ceiling(pageCountReal);
				int start;
				int end;
				if (curPage > 1 && curPage + rangeMax - 1 < rangeMax)
				{
					start = curPage;
				}
				else
				{
					start = 1;
				}
				if (pageCount > rangeMax)
				{
					end = rangeMax;
				}
				else
				{
					end = pageCount;
				}
				// Builds a window of up to 5 page numbers around the current page, with `start`
				// beginning at 1. With 10 pages: page 1 gives 1–5, page 6 gives `end` 8 and then
				// `start` 4, so 4–8.
				if (curPage > rangeMax % 2)
				{
					if (curPage == 2)
					{
						end = 5;
					}
					else
					{
						end = curPage + 2;
					}
				}
				else
				{
					end = rangeMax - curPage + 1;
				}
				if (end - (rangeMax - 1) > start)
				{
					start = end - (rangeMax - 1);
				}
				// `end` is clamped to the last page and `start` moves back to keep 5 buttons when
				// possible. With 10 pages, page 10 first gets `end` 12, then `end` 10 and `start`
				// 6. With 3 pages, page 1 gets `end` 3 and `start` 1.
				if (end > pageCount)
				{
					end = pageCount;
					if (end - rangeMax + 1 > 0)
					{
						start = end - rangeMax + 1;
					}
					else
					{
						start = 1;
					}
				}
				// "<<" jumps to page 1 and appears only after page 1. ">>" jumps to the last page
				// and appears everywhere except there.
				if (curPage > 1)
				{
					pageViews.Add(new PageView
					{
						Text = "<<",
						Value = "1"
					});
				}
				for (int i = start; i <= end; i++)
				{
					pageViews.Add(new PageView
					{
						Text = i.ToString(),
						Value = i.ToString(),
						Selected = (i == curPage)
					});
				}
				if (curPage != pageCount)
				{
					pageViews.Add(new PageView
					{
						Text = ">>",
						Value = pageCount.ToString()
					});
				}
				Logger.Debug(string.Format("Page view count: {0}", pageCount));
				foreach (PageView pageView in pageViews)
				{
					Button pageButton = new Button();
					pageButton.Width = 40;
					// The button's Name holds the target page number that the click handlers
					// parse. The current page's button is disabled.
					pageButton.Name = pageView.Value;
					pageButton.Text = pageView.Text;
					pageButton.Enabled = !pageView.Selected;
					// The click handler is chosen by which panel the button belongs to, so each
					// panel pages its own table.
					if (fp == this.fpPagesConfigurations)
					{
						pageButton.Click += this.PageConfigTable_Click;
					}
					else
					{
						if (fp == this.fpPagesDocumentTable)
						{
							pageButton.Click += this.PageDocTable_Click;
						}
						else
						{
							if (fp == this.fpPageSignature)
							{
								pageButton.Click += this.PageSignnatureTable_Click;
							}
						}
					}
					fp.Controls.Add(pageButton);
				}
			}
		}

		private void PageDocTable_Click(object sender, EventArgs e)
		{
			Button button = sender as Button;
			// Stores the page from the button's Name and refreshes the table, which rebuilds this
			// panel.
			this._curPageDocTable = int.Parse(button.Name);
			this.UpdateDashboard(this._document.GetAllBooks());
		}

		private void PageConfigTable_Click(object sender, EventArgs e)
		{
			Button button = sender as Button;
			this._curPageConfigs = int.Parse(button.Name);
			this.UpdateOldConfigureTable();
		}

		private void PageSignnatureTable_Click(object sender, EventArgs e)
		{
			Button button = sender as Button;
			this._curPageSignature = int.Parse(button.Name);
			this.UpdateSignatureTable();
		}

		private void UpdateListDocumentFillTab(List<Book> sourceData)
		{
			// Adds the fill tab back if it is missing, then switches to it.
			if (!this.tcMainDisplay.Controls.Contains(this.tpFill))
			{
				this.tcMainDisplay.TabPages.Add(this.tpFill);
			}
			this.tcMainDisplay.SelectedTab = this.tpFill;
			this.listViewDocument.Items.Clear();
			ImageList imageList = new ImageList();
			imageList.ImageSize = new Size(100, 100);
			foreach (Book book in sourceData)
			{
				// Each book's thumbnail comes from its first page and fills slot i, matching list
				// item i.
				imageList.Images.Add(CreateThumbnailImageByOriginImage(book.Pages.First().Value.Name, 60, 40));
			}
			ImageList oldImageList = this.listViewDocument.SmallImageList;
			this.listViewDocument.SmallImageList = imageList;
			// The old image list is disposed only after the new one is assigned.
			oldImageList?.Dispose();
			for (int i = 0; i < sourceData.Count; i++)
			{
				this.listViewDocument.Items.Add(sourceData[i].Name, i);
			}
			// Selecting the first item fires `listViewDocument_SelectedIndexChanged`, which loads
			// that book.
			this.listViewDocument.Items[0].Selected = true;
		}

		private void SetUpListPage(Book book, int indexSelect = 0)
		{
			Handler.InvokeUI(this, delegate
			{
				Logger.Debug("Fill list page " + book.Name);
				this.listPageView.Items.Clear();
				ImageList imageList = new ImageList();
				imageList.ImageSize = new Size(57, 57);
				// Thumbnails follow the order of `Pages.Values`, and items are labelled "Trang n".
				// `listPageView_DragDrop` parses that number back.
				foreach (Page page in book.Pages.Values)
				{
					imageList.Images.Add(CreateThumbnailImageByOriginImage(page.Name, 60, 40));
				}
				ImageList oldImageList = this.listPageView.SmallImageList;
				this.listPageView.SmallImageList = imageList;
				oldImageList?.Dispose();
				for (int i = 0; i < book.Pages.Count; i++)
				{
					this.listPageView.Items.Add("Trang " + (i + 1).ToString(), i);
				}
				// An out-of-range index leaves nothing selected.
				if (indexSelect >= 0 && indexSelect < this.listPageView.Items.Count)
				{
					this.listPageView.Items[indexSelect].Focused = true;
					this.listPageView.Items[indexSelect].Selected = true;
				}
			});
		}

		private void listPageView_DragDrop(object sender, DragEventArgs e)
		{
			if (this.listPageView.SelectedItems.Count != 0)
			{
				// The refresh clears the insertion line drawn in `listPageView_DragOver`.
				this.listPageView.Refresh();
				ListViewItem item1 = this.listPageView.SelectedItems[0];
				// The dragged page is the selected item. Its 1-based number is the second word of
				// its "Trang n" label.
				int idx1 = int.Parse(item1.Text.Split(new char[] { ' ' })[1]);
				Point p = this.listPageView.PointToClient(Cursor.Position);
				ListViewItem item2 = this.listPageView.GetItemAt(p.X, p.Y);
				if (item2 != null)
				{
					int idx2 = int.Parse(item2.Text.Split(new char[] { ' ' })[1]);
					if (idx1 != idx2)
					{
						Logger.Debug(string.Format("Move {0} to {1}", idx1, idx2));
						// The target is the item under the cursor. Only a different page is moved,
						// and the list is then rebuilt with page 1 selected.
						this._book.ReOrderPage(idx1, idx2);
						this.SetUpListPage(this._book, 0);
					}
				}
			}
		}

		private void listPageView_DragLeave(object sender, EventArgs e)
		{
		}

		private void listPageView_DragOver(object sender, DragEventArgs e)
		{
			ListView dragDest = (ListView)sender;
			// The effect is always Move.
			e.Effect = DragDropEffects.Move;
			Point p = dragDest.PointToClient(new Point(e.X, e.Y));
			ListViewItem item = dragDest.GetItemAt(p.X, p.Y);
			if (item != null)
			{
				int idx = item.Index;
				int maxIdx = dragDest.Items.Count - 1;
				int itemHeight = dragDest.Font.Height;
				// When the pointer is within one font height of the top or bottom edge, the
				// neighbouring item is scrolled into view.
				if (idx > 0 && p.Y < itemHeight)
				{
					dragDest.Items[idx - 1].EnsureVisible();
				}
				else
				{
					if (idx < maxIdx && p.Y > dragDest.Height - itemHeight)
					{
						dragDest.Items[idx + 1].EnsureVisible();
					}
				}
				// Only when the hovered item changes is the list repainted and a black line drawn
				// along that item's top edge as the drop marker. The UI thread then pauses 100 ms.
				if (this.prevPageItem != item)
				{
					this.listPageView.Refresh();
					using (Graphics g = this.listPageView.CreateGraphics())
					{
						Rectangle itemBounds = dragDest.GetItemRect(item.Index);
						g.DrawLine(Pens.Black, itemBounds.Left, itemBounds.Top, itemBounds.Right, itemBounds.Top);
					}
					this.prevPageItem = item;
					Thread.Sleep(100);
				}
			}
		}

		private void listPageView_MouseUp(object sender, MouseEventArgs e)
		{
			// Releasing the mouse before the timer fires cancels the drag.
			this.holdTimer.Stop();
		}

		private void listPageView_MouseDown(object sender, MouseEventArgs e)
		{
			Logger.Debug(string.Format("{0}", this.listPageView.SelectedItems.Count));
			if (this.listPageView.SelectedItems.Count != 0)
			{
				// A press with a page selected starts the hold timer, and `holdTimerPage_Tick`
				// begins the drag if it fires.
				this.holdTimer.Start();
			}
		}

		private void holdTimerPage_Tick(object sender, EventArgs e)
		{
			// The timer stops at once, so each press starts at most one drag.
			this.holdTimer.Stop();
			if (this.listPageView.SelectedItems.Count != 0)
			{
				this.listPageView.DoDragDrop(this.listPageView.SelectedItems[0], DragDropEffects.Move);
			}
		}

		/// <summary>
		/// Updates the state text and time of every shown row whose name matches the book.
		/// </summary>
		private void UpdateDashboardInformation(Book book, Modification mod)
		{
			foreach (DocGridViewItem doc in this._listDoc)
			{
				if (doc.Name == book.Name)
				{
					doc.State = mod.State.GetDescription();
					doc.Time = mod.Time;
				}
			}
		}

		private List<Book> GetAllSelectedBooks()
		{
			// Committing the edit makes a checkbox that was just clicked count.
			this.dataGridDoc.EndEdit();
			List<Book> result = new List<Book>();
			foreach (DataGridViewRow row in this.dataGridDoc.Rows)
			{
				DataGridViewCheckBoxCell cell = row.Cells[this.headerCheckBox.Index] as DataGridViewCheckBoxCell;
				if (cell.Value != null && (bool)cell.Value)
				{
					// Each checked row is looked up by the name in its ID column. If none is
					// checked, an error is shown and an empty list is returned.
					string bookName = row.Cells[this.headerID.Index].Value.ToString();
					Book book = this._document.GetBookFromName(bookName);
					result.Add(book);
				}
			}
			Logger.Debug(string.Format("Get {0} books from table", result.Count));
			if (result.Count == 0)
			{
				Model.Logging.Message.Error("Chưa có văn bản được chọn!", null);
			}
			return result;
		}

		private void SaveBooks(List<Book> listBook, OutputExtension format = OutputExtension.Pdf, bool withProperty = false)
		{
			// An empty list, or cancelling the folder dialog, exports nothing.
			if (listBook.Count != 0)
			{
				FolderBrowserDialog folderDialog = new FolderBrowserDialog();
				if (folderDialog.ShowDialog() == DialogResult.OK)
				{
					string outputPath = folderDialog.SelectedPath;
					Logger.Debug("Save books to " + outputPath);
					this._exporter.Export(listBook, outputPath, format, withProperty);
				}
			}
		}

		public static Image CreateThumbnailImageByOriginImage(string url, int width = 60, int height = 40)
		{
			Image srcImage = Image.FromFile(url);
			// The callback is `GetThumbnailImage`'s required abort delegate. The source is
			// disposed right away because `Image.FromFile` keeps the file open until then.
			Image result = srcImage.GetThumbnailImage(width, height, () => false, IntPtr.Zero);
			srcImage.Dispose();
			return result;
		}

		/// <summary>
		/// Runs on the combo's UI thread. Most values come from `_book`, but the OCR state and
		/// field values come from `book`; `listViewDocument_SelectedIndexChanged` passes the same
		/// object for both.
		/// </summary>
		private void EditBook(Book book)
		{
			Handler.InvokeUI(this.cbbTypeDocument, delegate
			{
				if (this._book != null)
				{
					if (this._book.Pages != null)
					{
						this.btnWarningWrongTypeDocument.Visible = false;
						this.SetUpListPage(this._book, 0);
						// Cleared first, so the book's type is always newly chosen and its fields
						// are built and shown even when it is the type already selected.
						this.cbbTypeDocument.SelectedIndex = -1;
						// Setting the text to the book's validator name is what is meant to choose
						// the type again and fire `cbbTypeDocument_SelectedValueChanged`.
						this.cbbTypeDocument.Text = this._validatorManager.GetValidator(this._book.Property.ValidatorId).Name;
						this.SetOCRStatus(book.Property.OcrState);
						this.UpdateFieldsInformation(book);
						this.lbNameDoc.Text = "Tên tài liệu: " + this._book.Name;
						this.lbTimeDoc.Text = "Thời gian: " + this._book.GetNewestState().Time;
						this.lbDPIDoc.Text = "Chất lượng: " + this._book.Resolution.ToString() + " dpi";
					}
				}
			});
		}
	}
}
