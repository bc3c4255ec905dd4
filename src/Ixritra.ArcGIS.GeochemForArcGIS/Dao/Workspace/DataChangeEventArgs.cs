/*
 * Carries one data-change notification: a table name, a command string and the affected object.
 * All three are set once in the constructor and exposed as read-only properties.
 */
using System;

namespace Ixritra.Geochemistry.Dao.Workspace
{
    public class DataChangeEventArgs : EventArgs
    {
        //定义参数
        private string tableName;
        /// <summary>
        /// Commands are free text; nothing here checks them against a set of values.
        /// </summary>
        private string cmd;
        private object obj;

        public DataChangeEventArgs(string tablename, string cmd, object obj)
        {
            this.tableName = tablename;
            this.cmd = cmd;
            this.obj = obj;
        }
                
        /// <summary>
        /// 命令类型
        /// </summary>
        public string CMD
        {
            get { return cmd; }
        }
        /// <summary>
        /// 表名
        /// </summary>
        public string TableName
        {
            get { return tableName; }
        }
        /// <summary>
        /// 变化的数据对象
        /// </summary>
        public object Obj
        {
            get { return obj; }
        }
    }

}
