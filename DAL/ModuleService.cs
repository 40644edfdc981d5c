/*
 * Loads module, form and function definitions and turns them into a three-level WinForms tree in
 * which each module node holds its forms and each form node holds its functions. Every node
 * carries its entity in Tag and its code in Name, the key that TreeNodeCollection lookups by key
 * use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELTEDEX.Model;
using System.Windows.Forms;
namespace BELTEDEX.DAL
{
    public class ModuleService : BaseService
    {
        public List<ModuleCode> SelectAllModuleCode()
        {
            return Entitys.ModuleCode.Select(p => p).ToList();
        }

        public List<FormCode> SelectAllFormCodeByModuleCode(string ModuleCode)
        {
            return Entitys.FormCode.Where(p => p.ModuleCode.Equals(ModuleCode)).ToList();
        }

        public List<SysFunc> SelectAllSysFuncByFormCode(string FormCode)
        {
            return Entitys.SysFunc.Where(p => p.FormCode.Equals(FormCode)).ToList();
        }

        /// <summary>
        /// Nodes are appended to whatever the tree already holds, so a second call adds every
        /// module again. One form query runs per module and one function query runs per form.
        /// </summary>
        public void InitModuleData(TreeView treeView)
        {
            ModuleService moduleService = new ModuleService();
            var lst = moduleService.SelectAllModuleCode();
            foreach (ModuleCode mod in lst)
            {
                TreeNode node = new TreeNode(mod.ModuleNameCH);
                node.Tag = mod;
                node.Name = mod.ModuleCode1;
                BindChildFormCode(mod, node);
                treeView.Nodes.Add(node); 
            }
        }

        /// <summary>
        /// Filters FormCode rows by the module's ModuleCode1 and attaches each one under the module
        /// node, with its functions already bound.
        /// </summary>
        private void BindChildFormCode(ModuleCode moduleCode, TreeNode node)
        {
            var lst = SelectAllFormCodeByModuleCode(moduleCode.ModuleCode1);
            foreach (FormCode form in lst)
            {
                TreeNode formNode = new TreeNode(form.FormNameCH);
                formNode.Tag = form;
                formNode.Name = form.FormCode1;
                BindChildSysFunc(form, formNode);
                node.Nodes.Add(formNode);  
            }
        }

        private void BindChildSysFunc(FormCode formCode, TreeNode node)
        {
            var lst = SelectAllSysFuncByFormCode(formCode.FormCode1);
            foreach (SysFunc func in lst)
            {
                TreeNode funcNode = new TreeNode(func.FuncNameCH);
                funcNode.Tag = func;
                funcNode.Name = func.FuncCode;
                node.Nodes.Add(funcNode); 
            }
        }

    }
}
