/*
 * Fills a one-column scrolling table panel with a subject's practice content: data is fetched on a
 * background task, and the controls are built on the UI context through App.PostContext.
 * LoadSubjectPaper is the entry point. It stores the subject in _CurSubject and shows a wait
 * control. Text and Word subjects go to a material-and-unit view, and all other subjects go to a
 * catalog view of papers. In the catalog view, catalog items reload the view one level deeper, and
 * a back label returns to the top level. In the material view, a header control reports material
 * changes, and a version counter lets only the newest unit load draw its result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.ApiClient;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Subject;
using DRAVOFEN.Student.PC.Core.Manager;
using DRAVOFEN.Student.PC.Core.Models;
using DRAVOFEN.Student.PC.UI.Pages;
using DRAVOFEN.Student.PC.UI.UserControls;
using DRAVOFEN.Student.PC.UI.UserControls.ucSubject;
using DRAVOFEN.Utils;

namespace DRAVOFEN.Student.PC.UI.TaskLayout
{
    public partial class frmPracticeMain : View2
    {
        /// <summary>
        /// Subject passed to the last accepted LoadSubjectPaper call; the background loads read it
        /// and compare against it.
        /// </summary>
        SubjectDisplayEntity _CurSubject;
        UcSubjectStudyHeader _ucSubjectStudyHeader;
        private PageWait _pageWait;
        /// <summary>
        /// Raised at the start of every unit load, so a load whose result arrives after a newer one
        /// has begun can tell it is stale.
        /// </summary>
        private int _unitLoadVersion;

        public frmPracticeMain()
        {
            InitializeComponent();
        }
        private void ShowWait()
        {
            App.PostContext(() =>
            {
                if (_pageWait == null)
                {
                    _pageWait = AppHelper.Waiting() as PageWait;
                    _pageWait.Dock = DockStyle.None;

                    // The wait control is centred once, when it is first created; for example, a
                    // panel 870 wide and a wait control 200 wide give a left margin of 335.
                    int leftMargin = (pnlContent.Width - _pageWait.Width) / 2;
                    _pageWait.Margin = new Padding(leftMargin, 0, 0, 0);
                }
                this.pnlContent.Controls.Clear();
                this.pnlContent.Controls.Add(_pageWait);
                _pageWait.Visible = true;
            });
        }
        private void HideWait()
        {
            App.MainForm.HideWaiting();
            if (_pageWait != null)
            {
                _pageWait.Visible = false;
            }
        }
        /// <summary>
        /// 加载科目试卷
        /// </summary>
        /// <param name="entity"></param>
        public void LoadSubjectPaper(SubjectDisplayEntity entity)
        {
            // A null subject or an empty Id is ignored, and the current content and _CurSubject
            // stay unchanged.
            if (entity == null || entity.Id == Guid.Empty)
            {
                return;
            }
            this.ShowWait();
            _CurSubject = entity;
            // Text and Word subjects are shown by material and unit instead of as a paper list.
            if (entity.PaperType == Model.PaperType.Text || entity.PaperType==Model.PaperType.Word)
            {
                LoadSubjectStudyPaper(entity);
                return;
            }
            this.LoadContents(entity.Id);
        }
        /// <summary>
        /// 加载课程试卷
        /// </summary>
        /// <param name="subjectId"></param>
        /// <param name="cataId"></param>
        private void LoadContents(Guid subjectId, int cataId = 0)
        {
            Task.Factory.StartNew(() =>
            {
                // Runs off the UI thread; a cataId of 0 asks for the subject's top level, and a
                // positive value asks for the contents of that catalog.
                SubjectPaperEntity[] childs = SingletonClass<PracticeManager>.Instance.GetSubjectPapers(subjectId, cataId);
                App.PostContext(() =>
                {
                    this.pnlContent.Controls.Clear();
                    this.pnlContent.RowStyles.Clear();
                    // Controls, row styles and the row count are reset together, so the rows added
                    // afterwards start again from the first row.
                    this.pnlContent.RowCount = 0;

                    if (childs == null || childs.Count() < 1)
                    {
                        Control noDataNotice = AppHelper.GetNoData(pnlContent.Width, 500, "没有可用的内容");
                        this.pnlContent.Controls.Add(noDataNotice);
                        return;
                    }

                    ucSubjectSummary ucsummary = new ucSubjectSummary(_CurSubject);
                    ucsummary.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                    ucsummary.Dock = DockStyle.None;
                    AddChildControl(ucsummary);

                    pnlContent.SuspendLayout();

                    // A positive cataId means the view is inside a catalog, so a way back to the
                    // top level is offered.
                    if (cataId > 0)
                    {
                        Label lblBack = new Label();
                        lblBack.Cursor = Cursors.Hand;
                        lblBack.ForeColor = Color.Gray;
                        lblBack.Text = "<< 返回";
                        lblBack.Margin = new Padding(10, 0, 0, 0);
                        lblBack.Click += LblBack_Click;
                        this.pnlContent.Controls.Add(lblBack);
                    }

                    foreach (var item in childs)
                    {
                        // Plain paper items are skipped, but paper-type catalogs are still shown
                        // as blocks.
                        if (!item.IsCatalog && item.ShowType == SubjectItemType.Paper)
                        {
                            continue;//不显示试卷
                        }
                        Control childControl;
                        if (item.IsCatalog)
                        {
                            if (item.ShowType == SubjectItemType.Paper)
                            {
                                childControl = new UcSubjectBlock(item);
                            }
                            else
                            {
                                // Each foreach iteration has its own item variable, so every
                                // callback reloads the view with the CatalogId of the item it was
                                // created for.
                                childControl = new ucSubjectItem(item, () => { LoadContents(_CurSubject.Id, item.CatalogId); });
                            }
                        }
                        else if (item.MicrolectureItem != null)
                        {
                            childControl = new UcSubjectDetail(item);
                        }
                        else
                        {
                            childControl = new ucSubjectItem(item);
                        }
                        AddChildControl(childControl);
                    }
                    // An empty trailing row is added after the last item, followed by 10 extra
                    // pixels of height below the content.
                    AddChildControl(new Panel());
                    this.pnlContent.Height += 10;
                    pnlContent.ResumeLayout();

                    this.HideWait();
                });
            });
        }
        /// <summary>
        /// Each control gets its own AutoSize row style, so in the single column every added
        /// control sits in a new row sized to its content.
        /// </summary>
        private void AddChildControl(Control ctl, DockStyle dock = DockStyle.Fill)
        {
            ctl.Dock = dock;
            this.pnlContent.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.pnlContent.Controls.Add(ctl);
        }
        private void LblBack_Click(object sender, EventArgs e)
        {
            if (!(sender is Label))
            {
                return;
            }
            // Goes straight back to the top level (cataId 0), however many catalog levels deep the
            // view is.
            LoadContents(_CurSubject.Id);
        }
        /// <summary>
        /// 加载科目试卷
        /// </summary>
        /// <param name="entity"></param>
        private void LoadSubjectStudyPaper(SubjectDisplayEntity entity)
        {
            Task.Factory.StartNew(() =>
            {
                var materials=SingletonClass<PracticeManager>.Instance.Materials;
                // The material list is fetched only when the cached list on the manager is null or
                // empty; otherwise the cached list is reused.
                SingletonClass<PracticeManager>.Instance.Materials = (materials == null || !materials.Any()) ?
                    SingletonClass<PracticeManager>.Instance.GetMaterialList() : materials;//教材列表

                App.PostContext(() =>
                {
                    // A new header is built for every study paper load, and the unit list below it
                    // follows the header's currently selected material item.
                    _ucSubjectStudyHeader = new UcSubjectStudyHeader(entity) { Dock = DockStyle.Top };
                    _ucSubjectStudyHeader.OnMaterialChanged += UcSubjectStudyHeader_OnMaterialChanged;
                    LoadUnitListByMaterialId(_ucSubjectStudyHeader.Material, _ucSubjectStudyHeader.MaterialItem);
                });
            });
        }

        private void UcSubjectStudyHeader_OnMaterialChanged(object sender, SubjectStudyHeaderEventArgs e)
        {
            LoadUnitListByMaterialId(e.Material,e.MaterialItem);
        }

        private void LoadUnitListByMaterialId(Material material, MaterialItem materialItem)
        {
            // The counter is incremented before any work starts, so a load that is still pending
            // carries an older number and is discarded when its result arrives.
            int version = ++_unitLoadVersion;
            var subject = _CurSubject;
            // With no material item, the header and the no-data notice are shown at once, and no
            // background fetch takes place.
            if(materialItem==null)
            {
                this.pnlContent.Controls.Clear();
                AddChildControl(_ucSubjectStudyHeader);
                NonData();
                return;
            }

            Task.Factory.StartNew(() =>
            {
                List<WordUnitItem> unitList=null;
                if (subject.PaperType == Model.PaperType.Text)
                {
                    unitList=SingletonClass<PracticeManager>.Instance.GetTextUnitList(materialItem.ID);
                }
                else if(subject.PaperType == Model.PaperType.Word)
                {
                    unitList = SingletonClass<PracticeManager>.Instance.GetWordUnitList(materialItem.ID);
                }
                App.PostContext(() =>
                {
                    // Results are dropped if a newer unit load has started or another subject has
                    // been loaded since. For example, if material A is chosen, then B, A's load
                    // holds version 1 while the counter is at 2, so A's units are never drawn.
                    if (version != _unitLoadVersion || subject != _CurSubject)
                    {
                        return;
                    }
                    this.pnlContent.SuspendLayout();
                    this.pnlContent.Controls.Clear();
                    this.pnlContent.RowStyles.Clear();
                    this.pnlContent.RowCount = 0;

                    // The header always takes the first row, above either the unit panels or the
                    // no-data notice.
                    this.pnlContent.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                    this.pnlContent.Controls.Add(_ucSubjectStudyHeader);

                    if (unitList == null || !unitList.Any())
                    {
                        NonData();
                        this.pnlContent.ResumeLayout();
                        this.HideWait();
                        return;
                    }

                    UserControl unitPanel=null;
                    foreach (var item in unitList)
                    {
                        if (_CurSubject.PaperType == Model.PaperType.Text)//文言文
                        {
                            unitPanel = new UcSubjectStudyTextPanel(item) { Anchor = AnchorStyles.Left | AnchorStyles.Right };
                        }
                        else if(_CurSubject.PaperType == Model.PaperType.Word)//单词
                        {
                            // A word panel is 30 narrower than the table, which equals the
                            // 15-pixel left and right padding of pnlContent.
                            unitPanel=new UcSubjectStudyWordPanel(item) { Width=pnlContent.Width-30 };
                        }
                        AddChildControl(unitPanel);
                    }
                    this.pnlContent.ResumeLayout();
                    this.HideWait();
                });
            });
        }
        /// <summary>
        /// Relies on _ucSubjectStudyHeader having been created, so it is only called from the
        /// material view.
        /// </summary>
        private void NonData()
        {
            Control ctl = AppHelper.GetNoData(pnlContent.Width, 500, "没有可用的内容");
            ctl.Width = pnlContent.Width-30;
            // Fills the space left below the header: with a 535-high panel and a 100-high header,
            // the notice is 405 high and 840 wide.
            ctl.Height = pnlContent.Height - _ucSubjectStudyHeader.Height-30;
            pnlContent.Controls.Add(ctl);
        }
    }
}
