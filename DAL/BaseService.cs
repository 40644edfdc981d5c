/*
 * Wraps a BELTEDEXEntities object context for the data-access services that derive from it. Each
 * instance builds its own context in the constructor. Derived services query and change that
 * context through Entitys, and Commit writes every pending change it holds in one SaveChanges
 * call. SetEntitys swaps in another context, so several services can work on the same tracked
 * objects and commit them together. LINQToDataTable is a separate helper that turns any sequence
 * into a DataTable by reflection.
 */
using BELTEDEX.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Reflection;

namespace BELTEDEX.DAL
{
    public abstract class BaseService
    {
        private BELTEDEXEntities _entitys;

        /// <summary>
        /// 获取实体对象
        /// </summary>
        public BELTEDEXEntities Entitys
        {
            get
            {
                return this._entitys;
            }
        }

        /// <summary>
        /// 初始化BaseService服务类,并为实体对象分配内存
        /// </summary>
        public BaseService()
        {
            this._entitys = new BELTEDEXEntities();
        }

        /// <summary>
        /// 释放内存
        /// </summary>
        public void Dispose()
        {
            if (this._entitys != null)
            {
                // This only releases the context. Entitys still refers to the disposed object
                // afterwards, so the service should not be used again.
                this._entitys.Dispose();
            }
        }

        /// <summary>
        /// 设置实体对象 
        /// </summary>
        /// <param name="entitys"></param>
        public void SetEntitys(BELTEDEXEntities entitys)
        {
            // After this call, Commit and every query of this service go through the given context
            // instead of the one built in the constructor.
            this._entitys = entitys;
        }

        /// <summary>
        /// 持久化到数据库
        /// </summary>
        public void Commit()
        {
            this._entitys.SaveChanges();
        }

        /// <summary>
        /// 修改ObjectContext里对象的状态
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="entityState"></param>
        public void ChangeOjectState(object entity, System.Data.EntityState entityState)
        {
            this._entitys.ObjectStateManager.ChangeObjectState(entity, entityState);
        }

        /// <summary>
        /// 数据转换
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="varlist"></param>
        /// <returns></returns>
        public DataTable LINQToDataTable<T>(IEnumerable<T> varlist)
        {
            DataTable dtReturn = new DataTable();

            // column names 
            PropertyInfo[] oProps = null;

            // A null sequence, like an empty one, yields a table with no columns and no rows.
            if (varlist == null) return dtReturn;

            foreach (T rec in varlist)
            {
                // Use reflection to get property names, to create table, Only first time, others will follow 
                if (oProps == null)
                {
                    // Columns come from the runtime type of the first element, so every later
                    // element must expose the same public properties by name.
                    oProps = rec.GetType().GetProperties();
                    foreach (PropertyInfo pi in oProps)
                    {
                        Type colType = pi.PropertyType;

                        if ((colType.IsGenericType) && (colType.GetGenericTypeDefinition()
                        == typeof(Nullable<>)))
                        {
                            // DataColumn does not accept Nullable types, so an int? property
                            // becomes an Int32 column, and its null values go in as DBNull below.
                            colType = colType.GetGenericArguments()[0];
                        }

                        dtReturn.Columns.Add(new DataColumn(pi.Name, colType));
                    }
                }

                DataRow dr = dtReturn.NewRow();

                foreach (PropertyInfo pi in oProps)
                {
                    // Null property values are stored as DBNull.Value, which is how a DataRow
                    // marks missing data; for example, a null int? Age leaves the Age cell as
                    // DBNull.
                    dr[pi.Name] = pi.GetValue(rec, null) == null ? DBNull.Value : pi.GetValue
                    (rec, null);
                }

                dtReturn.Rows.Add(dr);
            }
            return dtReturn;
        } 
    }
}
