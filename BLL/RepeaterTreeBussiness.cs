/*
 * Loads the device records from RepeaterService into a WinForms TreeView, keeps them in
 * repeaterList for lookup by site and equipment number, and sets each device node's icon from a
 * status check. LoadRepeaters must run first: it fills repeaterList and builds one root node whose
 * children each carry a Model.Repeater in Tag. BindRepeaterStatus then walks the tree. For every
 * node tagged with a device, it reloads that device by its code and picks an icon index from
 * whether the device's serial port is open.
 */
using System.Collections.Generic;
using System.Windows.Forms;
namespace BELTEDEX.BLL
{
    public class RepeaterTreeBussiness
    {
        /// <summary>
        /// GetAlarmImageIndex(Repeater) uses this field for its per-device lookup, and
        /// BindRepeaterStatus replaces it with a fresh service before each walk.
        /// </summary>
        private BELTEDEX.DAL.RepeaterService repeaterService = new BELTEDEX.DAL.RepeaterService();

        //定义全部设备信息
        public List<Model.Repeater> repeaterList = new List<Model.Repeater>();
        /// <summary>
        /// 根据层号和设备ID得到对应的设备信息
        /// </summary>
        /// <param name="SiteNumber">层号</param>
        /// <param name="EquipNumber">设备ID</param>
        /// <returns>返回对应的设备信息</returns>
        public BELTEDEX.Model.Repeater GetRepeaterInTree(int SiteNumber, byte EquipNumber)
        {
            // A linear scan that returns the first record matching both numbers. An empty list, as
            // on a fresh instance before LoadRepeaters has run, yields null.
            foreach (BELTEDEX.Model.Repeater repeater in repeaterList)
            {
                if (repeater.SiteNumber == SiteNumber
                    && repeater.EquipNumber == EquipNumber)
                {
                    return repeater;
                }
            }

            return null;
        }

        /// <summary>
        /// 加载所有的设备到树控件上
        /// </summary>
        /// <param name="tvRepeater">树控件名称</param>
        public bool LoadRepeaters(TreeView tvRepeater)
        {
            bool result = false;

            tvRepeater.Nodes.Clear();

            BELTEDEX.DAL.RepeaterService service = new DAL.RepeaterService();
            // The loaded devices are kept in the repeaterList field for GetRepeaterInTree.
            repeaterList = service.GetAll();

            //取出所有设备名称
            TreeNode repeaterTypeTreeNode = new TreeNode("设备列表");

            //取出当前设备类型下对应的所有的设备
            TreeNode repeaterNameTreeNode;
            foreach (Model.Repeater repeater in repeaterList)
            {
                repeaterNameTreeNode = new TreeNode();
                // The node text joins the name and the model with an underscore, e.g. name "X" and
                // model "M1" show as "X_M1".
                repeaterNameTreeNode.Text = repeater.RepeaterNameCH + "_" + repeater.EquipModel;
                // Tag holds the record itself; BindRepeaterStatus finds device nodes by testing
                // Tag for Model.Repeater.
                repeaterNameTreeNode.Tag = repeater;
                // Index 3 is the image before any status is bound. BindRepeaterStatus later
                // overwrites ImageIndex with 0, 6 or 7 but leaves SelectedImageIndex at 6.
                repeaterNameTreeNode.ImageIndex = 3;
                repeaterNameTreeNode.SelectedImageIndex = 6;
                repeaterTypeTreeNode.Nodes.Add(repeaterNameTreeNode);
            }

            // The root is added only after it is filled, so the tree holds exactly one root node,
            // which the Nodes[0] accesses below rely on.
            tvRepeater.Nodes.Add(repeaterTypeTreeNode);

            //默认选择第一台设备
            tvRepeater.Nodes[0].Expand();
            // The root always exists here, so only its child count decides the result: false when
            // no devices were loaded, true once the first device node is selected.
            if (tvRepeater.Nodes[0].Nodes.Count > 0)
            {
                tvRepeater.SelectedNode = tvRepeater.Nodes[0].Nodes[0];

                result = true;
            }

            return result;
        }

        public int GetAlarmImageIndex(BELTEDEX.Model.Repeater Repeater)
        {
            // The passed record is replaced by a fresh copy looked up by its RepeaterCode, so the
            // record stored in the tree is not the one checked. A code that is not found gives
            // image index 0.
            Repeater = repeaterService.GetByCode(Repeater.RepeaterCode);

            if (Repeater == null)
            {
                return 0;
            }
            else
            {
                // This start value is always overwritten below, so this overload returns only 6
                // when the port is open, 7 when it is not, or 0 for an unknown code.
                EnumRepeaterAlarmStatusType enAlarmType = EnumRepeaterAlarmStatusType.UnKnownStatus;
                SerialPortAutoSelector serialPortAutoSelector = new SerialPortAutoSelector();

                //串口是否打开
                if (serialPortAutoSelector.CheckComStatus(Repeater.SerialPortName))
                {
                    enAlarmType = EnumRepeaterAlarmStatusType.NormalStatus;
                }
                else
                {
                    enAlarmType = EnumRepeaterAlarmStatusType.FaultStatus;
                }

                return GetAlarmImageIndex(enAlarmType);
            }
        }

        /// <summary>
        /// 得到设备的图标序号
        /// </summary>
        /// <param name="enAlarmType">设备类型（未知状态、正常状态、故障状态）</param>
        /// <returns></returns>
        public int GetAlarmImageIndex(EnumRepeaterAlarmStatusType enAlarmType)
        {
            int imageIndex = 0;
            // Maps the status to an image index: UnKnownStatus gives 5, NormalStatus 6 and
            // FaultStatus 7, and any other value keeps 0.
            switch (enAlarmType)
            {
                case EnumRepeaterAlarmStatusType.UnKnownStatus:
                    imageIndex = 5;
                    break;
                case EnumRepeaterAlarmStatusType.NormalStatus:
                    imageIndex = 6;
                    break;
                case EnumRepeaterAlarmStatusType.FaultStatus:
                    imageIndex = 7;
                    break;
            }

            return imageIndex;
        }
        /// <summary>
        /// 加载设备状态到树菜单
        /// </summary>
        /// <param name="tvRepeater"></param>
        public void BindRepeaterStatus(TreeView tvRepeater)
        {
            repeaterService = new BELTEDEX.DAL.RepeaterService();
            // The nested loops cover five levels, from the roots down to
            // great-great-grandchildren; a device node deeper than that keeps its old image. Each
            // device node costs one database lookup and one serial port check.
            foreach (TreeNode nNode in tvRepeater.Nodes)
            {
                if (nNode.Tag is BELTEDEX.Model.Repeater)
                {
                    nNode.ImageIndex = GetAlarmImageIndex((nNode.Tag as BELTEDEX.Model.Repeater));
                }
                foreach (TreeNode nNodeSub in nNode.Nodes)
                {
                    if (nNodeSub.Tag is BELTEDEX.Model.Repeater)
                    {
                        nNodeSub.ImageIndex = GetAlarmImageIndex((nNodeSub.Tag as BELTEDEX.Model.Repeater));
                    }
                    foreach (TreeNode nNodeSubChild in nNodeSub.Nodes)
                    {
                        if (nNodeSubChild.Tag is BELTEDEX.Model.Repeater)
                        {
                            nNodeSubChild.ImageIndex = GetAlarmImageIndex((nNodeSubChild.Tag as BELTEDEX.Model.Repeater));
                        }
                        foreach (TreeNode nNodeSubSubChild in nNodeSubChild.Nodes)
                        {
                            if (nNodeSubSubChild.Tag is BELTEDEX.Model.Repeater)
                            {
                                nNodeSubSubChild.ImageIndex = GetAlarmImageIndex((nNodeSubSubChild.Tag as BELTEDEX.Model.Repeater));
                            }
                            // Each fourth-level node is expanded as it is visited, and ExpandAll
                            // at the end then opens the whole tree.
                            nNodeSubSubChild.Expand();
                            foreach (TreeNode nNodeSubSubChildSub in nNodeSubSubChild.Nodes)
                            {
                                if (nNodeSubSubChildSub.Tag is BELTEDEX.Model.Repeater)
                                {
                                    nNodeSubSubChildSub.ImageIndex = GetAlarmImageIndex((nNodeSubSubChildSub.Tag as BELTEDEX.Model.Repeater));
                                }
                            }
                        }
                    }
                }
            }
            tvRepeater.ExpandAll();
        }
    }
}
