/*
 * Stores SystemObj records in one geodatabase table, each row holding a name, description,
 * key/value pair, reference type and id, an optional serialized blob, a flag and a creation date.
 * CreateTable builds the schema. The create, update, delete and query methods convert between
 * objects and rows through ObjectToRow and RowToObject. Most of them then report the change
 * through DataSourceChange, passing "SystemObj", a command string and the affected object or list.
 * Blob payloads pass through temporary files on disk, which ObjectToRow, RowToObject and
 * DeleteSystemObj create or remove.
 */
using System;
using System.Collections.Generic;
using ESRI.ArcGIS.Geodatabase;
using Ixritra.Geochemistry.Objects;
using Ixritra.Geochemistry.Utilities;
using ESRI.ArcGIS.esriSystem;
using ESRI.ArcGIS.Geometry;
using System.IO;
using ESRI.ArcGIS.DataSourcesGDB;
using Ixritra.Geochemistry.Dao.Workspace;

namespace Ixritra.Geochemistry.Dao
{
    /// <summary>
    /// Row lookups go through the inherited GetCursor and ReleaseCursor. Read-only queries pass
    /// true as the second argument and methods that change rows pass false. Text arguments are
    /// lower-cased and have single quotes doubled before they go into a where clause.
    /// </summary>
    class SystemDao : DaoObject, ISystem
    {
        /// <summary>
        /// 构造函数 用来操作System表
        /// </summary>
        /// <param name="iworkspace"></param>
        public SystemDao(IFeatureWorkspace iworkspace, IDataSourceWorkspace fgdbdsWorkspace)
        {
            this.iworkspace = iworkspace;
            this.fgdbdsWorkspace = fgdbdsWorkspace;
            // The table name is built once here from two configured prefixes plus "_System", so
            // prefixes changed later do not affect an existing instance.
            this.tablename = ConfigurationUtil.GetSystemPrefix() + "_" + ConfigurationUtil.GetGFAPrefix() + "_System";

        }

        /// <summary>
        /// 创建表 当前实体对象的表
        /// 如果表以经存在不会覆盖
        /// </summary>
        public void CreateTable()
        {

            IFieldEdit field;
            // Fields are added in a fixed order: an OID, string columns of length 100, 250, 50,
            // 250 and 50, an integer RefID, a blob, an integer ObjectFlag and a date.
            IFields fields = new FieldsClass();
            IFieldsEdit fieldsEdit = (IFieldsEdit)fields;
            field = new FieldClass();
            field.AliasName = "ObjectID";
            field.Name = "ObjectID";
            // The geodatabase assigns this id; CreateSystemObj reads it back after storing, and
            // every update, delete and by-id lookup finds rows through it.
            field.Type = esriFieldType.esriFieldTypeOID;
            field.IsNullable = false;
            field.Required = true;
            fieldsEdit.AddField(field);

            field = new FieldClass();
            field.AliasName = "Name";
            field.Name = "Name";
            field.IsNullable = false;
            field.Length = 100;
            field.Type = esriFieldType.esriFieldTypeString;
            field.Required = true;
            fieldsEdit.AddField(field);

            field = new FieldClass();
            field.AliasName = "Description";
            field.Name = "Description";
            field.IsNullable = true;
            field.Length = 250;
            field.Type = esriFieldType.esriFieldTypeString;
            field.Required = true;
            fieldsEdit.AddField(field);

            field = new FieldClass();
            field.AliasName = "SysKey";
            field.Name = "SysKey";
            field.IsNullable = true;
            field.Length = 50;            
            field.Type = esriFieldType.esriFieldTypeString;
            field.Required = true;
            fieldsEdit.AddField(field);

            field = new FieldClass();
            field.AliasName = "SysValue";
            field.Name = "SysValue";
            field.IsNullable = true;
            field.Length = 250;
            field.Type = esriFieldType.esriFieldTypeString;
            field.Required = true;
            fieldsEdit.AddField(field);

            field = new FieldClass();
            field.AliasName = "RefType";
            field.Name = "RefType";
            field.IsNullable = true;
            field.Length = 50;
            field.Type = esriFieldType.esriFieldTypeString;
            field.Required = true;
            fieldsEdit.AddField(field);

            field = new FieldClass();
            field.AliasName = "RefID";
            field.Name = "RefID";
            field.IsNullable = true;
            field.Type = esriFieldType.esriFieldTypeInteger;
            field.Required = true;
            fieldsEdit.AddField(field);

            field = new FieldClass();
            field.AliasName = "SystemObject";
            field.Name = "SystemObject";            
            // Holds the serialized object bytes that ObjectToRow loads into a MemoryBlobStream.
            field.Type = esriFieldType.esriFieldTypeBlob;
            field.IsNullable = true;
            field.Required = true;
            fieldsEdit.AddField(field);


            field = new FieldClass();
            field.AliasName = "ObjectFlag";
            field.Name = "ObjectFlag";
            field.Type = esriFieldType.esriFieldTypeInteger;
            // RowToObject casts this value straight to int and treats anything above zero as
            // meaning the blob column is filled.
            field.IsNullable = false;
            field.Required = true;
            fieldsEdit.AddField(field);

            field = new FieldClass();
            field.AliasName = "CreatedDate";
            field.Name = "CreatedDate";
            field.IsNullable = true;
            field.Type = esriFieldType.esriFieldTypeDate;
            field.Required = true;
            fieldsEdit.AddField(field);

            UID classid = new UIDClass();
            // Rows are created with the generic geodatabase object class; no extension class is
            // given and the configuration keyword is empty.
            classid.Value = "esriGeodatabase.Object"; 
            iworkspace.CreateTable(tablename, fields, classid, null,"");
        }
        /// <summary>
        /// 创建一个SystemObj
        /// </summary>
        /// <param name="systemobj"></param>
        public void CreateSystemObj(SystemObj systemobj)
        {
            // The table is opened by name on each call here, while the update and query methods
            // pass the inherited table member to the converters.
            ITable table = iworkspace.OpenTable(tablename);
            IRow irow = table.CreateRow();

            ObjectToRow(systemobj, table, irow);
            // The id is read back only after Store, so the caller's object ends up carrying the
            // key that later updates and deletes search on.
            irow.Store();

            int id = table.FindField("objectid");
            systemobj.ID = (int)irow.get_Value(id);

            // Listeners hear about the object only once the row is stored and the object holds its
            // new id.
            fgdbdsWorkspace.DataSourceChange("SystemObj",
                                             "create",
                                             systemobj);

        }
        /// <summary>
        /// 更新一个表中的SystemObj
        /// </summary>
        /// <param name="systemobj"></param>
        public void UpdateSystemObj(SystemObj systemobj)
        {
            // Matches at most the one row with this generated id; the cursor is opened for change
            // because the row is rewritten and stored.
            string whereclause = string.Format("objectid={0}", systemobj.ID);

            ICursor icursor = GetCursor(whereclause, false);

            IRow irow = icursor.NextRow();

            if (irow != null)
            {
                // Every column except the id is rewritten; when HasObject is false the blob column
                // keeps its old bytes and only ObjectFlag becomes 0, so RowToObject will not read
                // them.
                ObjectToRow(systemobj, table, irow);
                irow.Store();
                // The cursor is released on both branches, here before the notification and below
                // before the throw.
                ReleaseCursor(icursor);
                fgdbdsWorkspace.DataSourceChange("SystemObj",
                                                 "update",
                                                 systemobj);
            }
            else
            {
                ReleaseCursor(icursor);
                // An id with no matching row, such as that of an object never passed to
                // CreateSystemObj, ends here.
                throw new Exception("update exception - systemobj object did not persist yet.");
            }
        }
        /// <summary>
        /// 转换对象 将对象转成行
        /// </summary>
        /// <param name="systemobj"></param>
        /// <param name="table"></param>
        /// <param name="irow"></param>
        private static void ObjectToRow(SystemObj systemobj, ITable table, IRow irow)
        {            
            // Positions are looked up by lower-case names for the mixed-case columns made in
            // CreateTable, so this mapping relies on FindField ignoring case.
            int pos = table.FindField("name");
            irow.set_Value(pos, systemobj.Name);

            pos = table.FindField("description");
            irow.set_Value(pos, systemobj.Description);

            pos = table.FindField("syskey");
            irow.set_Value(pos, systemobj.Key);

            pos = table.FindField("sysvalue");
            irow.set_Value(pos, systemobj.Value);

            pos = table.FindField("reftype");
            irow.set_Value(pos, systemobj.RefType);

            pos = table.FindField("refid");
            irow.set_Value(pos, systemobj.RefID);

            pos = table.FindField("objectflag");
            // HasObject is stored as 1 or 0.
            irow.set_Value(pos, systemobj.HasObject?1:0);

            if (systemobj.HasObject)
            {
                // The blob always comes from a file: either one just written by serializing
                // SystemObject, or the existing file at SystemObjectLocation.
                string fullPathFilename = string.Empty;
                MemoryBlobStream mbstream = new MemoryBlobStreamClass();
                //判断是从存在客户端序列化有了文件，还是直接写对象的情况
                if (systemobj.SystemObject != null)
                {
                    // SystemObject takes precedence; SystemObjectLocation is read only when
                    // SystemObject is null.
                    fullPathFilename = ConfigurationUtil.SerializeObject(systemobj.SystemObject);
                    mbstream.LoadFromFile(fullPathFilename);
                }
                else
                {
                    mbstream.LoadFromFile(systemobj.SystemObjectLocation);
                }
               

                pos = table.FindField("systemobject");

                irow.set_Value(pos, mbstream);

                try
                {
                    // Only the temporary file made by serialization above is deleted; a file given
                    // through SystemObjectLocation is left in place because fullPathFilename stays
                    // empty. Any error from deleting is caught and ignored.
                    if (!string.IsNullOrEmpty(fullPathFilename) &&
                       File.Exists(fullPathFilename))
                    {
                        File.Delete(fullPathFilename);
                    }
                }
                catch
                {
                }
            }

            pos = table.FindField("createddate");
            // The creation date is written on every call, including updates.
            irow.set_Value(pos, systemobj.CreateDate);
        }
        /// <summary>
        /// 转换对象 将行转成对象
        /// </summary>
        /// <param name="systemobj"></param>
        /// <param name="table"></param>
        /// <param name="irow"></param>
        private static void RowToObject(SystemObj systemobj, ITable table, IRow irow)
        {
            
            // The hard casts expect non-null values in name, key, value, reftype, refid,
            // objectflag and createddate, since a null column value cannot be cast; only
            // Description uses "as" and becomes null instead.
            int pos = table.FindField("objectid");
            systemobj.ID = (int)irow.get_Value(pos);

            pos = table.FindField("name");
            systemobj.Name = (string)irow.get_Value(pos);

            pos = table.FindField("description");
            systemobj.Description = irow.get_Value(pos) as string;

            pos = table.FindField("syskey");
            systemobj.Key = (string)irow.get_Value(pos);

            pos = table.FindField("sysvalue");
            systemobj.Value = (string)irow.get_Value(pos);

            pos = table.FindField("reftype");
            systemobj.RefType = (string)irow.get_Value(pos);

            pos = table.FindField("refid");
            systemobj.RefID = (int)irow.get_Value(pos);

            pos = table.FindField("objectflag");
            int flag = (int)irow.get_Value(pos);
            // Any flag above zero counts as having a blob; a zero flag leaves SystemObject and
            // SystemObjectLocation untouched.
            systemobj.HasObject = flag>0?true:false;
            
            if (flag > 0)
            {
                // Size limit in bytes deciding whether a blob is turned back into an object or
                // handed over as a file path.
                int locallimitsize = 100000;
                MemoryBlobStream mbstream = new MemoryBlobStreamClass();
                pos = table.FindField("systemobject");
                mbstream = (MemoryBlobStream)irow.get_Value(pos);

                //从数据库中读取文件一直是二进制流
                //如果文件不大于100000字节直接将文件读入myobject，否则存在本地地址中。
                string tempFileName = ConfigurationUtil.GetTempFile("ser");
                // Every blob is first written to a fresh temp file with extension "ser"; the
                // branches below decide whether that file is kept.
                mbstream.SaveToFile(tempFileName);
                FileInfo fi = new FileInfo(tempFileName);
                // For example, a 150,000-byte blob exceeds 100,000, so only its path is set. A
                // 40,000-byte blob of an instanceable object is deserialized and its file deleted.
                // A 40,000-byte blob of a non-instanceable object keeps its file, as in the large
                // case.
                if (fi.Length > locallimitsize)
                {
                    systemobj.SystemObjectLocation = tempFileName;
                }
                else
                {
                    //判断是否是可实例化
                    if (systemobj.Instanceable)
                    {
                        //将数据从临时文件中解析成对象 并将临时文件删掉
                        systemobj.SystemObject = ConfigurationUtil.DeserializeObject(tempFileName);
                        // The temp file is removed only after deserializing; errors from the
                        // delete are ignored.
                        try
                        {
                            if (!string.IsNullOrEmpty(tempFileName) &&
                                File.Exists(tempFileName))
                            {
                                File.Delete(tempFileName);
                            }
                        }
                        catch
                        {
                        }
                    }
                    else 
                    {
                        //如果不是可实例化的，不要把数据流传回成string给大家例如dll很大，会导致性能问题，
                        //这里针对需要序列化的对象，大均给出保存地址，Assembly对象需要的时候再从地址中获取
                         systemobj.SystemObjectLocation = tempFileName;
                    }
                }
            }
            pos = table.FindField("createddate");
            // The date is read even when no blob exists and is cast directly, so a null date here
            // throws.
            systemobj.CreateDate = (DateTime)irow.get_Value(pos);
        }

        /// <summary>
        /// 判断SystemObj是否存在表中
        /// 通过ID进行比较
        /// </summary>
        /// <param name="systemobj"></param>
        /// <returns></returns>
        public bool SystemObjExists(SystemObj systemobj)
        {
            // Existence is checked by id alone; no other fields are compared.
            string whereclause = string.Format("objectid={0}", systemobj.ID);

            ICursor icursor = GetCursor(whereclause, true);

            // Only this method checks for a null cursor, treating it as "not found".
            if (icursor == null) return false;

            IRow irow = icursor.NextRow();
            ReleaseCursor(icursor);

            return irow == null ? false : true;
        }
        /// <summary>
        /// 将obj从表中移出
        /// </summary>
        /// <param name="systemobj"></param>
        public void DeleteSystemObj(SystemObj systemobj)
        {
            // Removes the row, then the local blob file named by SystemObjectLocation, then
            // notifies; the file is touched only when a row was found.
            string whereclause = string.Format("objectid={0}", systemobj.ID);

            ICursor icursor = GetCursor(whereclause, false);

            IRow irow = icursor.NextRow();

            if (irow != null)
            {
                // The row is deleted through the still-open cursor, which is released straight
                // after.
                irow.Delete();
                ReleaseCursor(icursor);
                try
                {
                    if (!string.IsNullOrEmpty(systemobj.SystemObjectLocation) &&
                        File.Exists(systemobj.SystemObjectLocation))
                    {
                        // File errors are ignored, so the notification below still runs once the
                        // row is gone.
                        File.Delete(systemobj.SystemObjectLocation);
                    }
                }
                catch { }
                
                fgdbdsWorkspace.DataSourceChange("SystemObj",
                                                 "delete",
                                                 systemobj);
            }
            else
            {
                ReleaseCursor(icursor);
                // An id without a row means the object was never stored or was already deleted.
                throw new Exception("delete exception - systemobj object did not persist yet.");
            }

        }
        /// <summary>
        /// 根据ID查询SystemObj
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public SystemObj GetSystemObjByID(int id)
        {
            SystemObj systemobj = null;
            // Returns null when no row has this id; the notification below is still sent, then
            // carrying null.
            string whereclause = string.Format("objectid={0}", id);
            ICursor icursor = GetCursor(whereclause, true);
            IRow irow = icursor.NextRow();

            if (irow!=null)
            {
                systemobj = new SystemObj();
                RowToObject(systemobj, table, irow);
            }
            ReleaseCursor(icursor);

            fgdbdsWorkspace.DataSourceChange("SystemObj",
                                             "getsystemobjbyid",
                                             systemobj);
            return systemobj;
        }

        /// <summary>
        /// 根据应用对象的Type，找到SystemObj对象。
        /// 用于找到跟应用对象相关的系统信息
        /// </summary>
        /// <param name="reftype"></param>
        /// <param name="refid"></param>
        /// <returns></returns>
        public List<SystemObj> GetSystemObjByRef(string reftype, int refid)
        {
            List<SystemObj> objects = new List<SystemObj>();
            // Reference type matches case-insensitively and quotes are doubled: reftype "Sample's"
            // with refid 7 gives lower(reftype)='sample''s' and refid =7. A null reftype throws on
            // ToLower.
            string whereclause = string.Format("lower(reftype)='{0}' and refid ={1}", reftype.ToLower().Replace("'", "''"), refid);

            ICursor icursor = GetCursor(whereclause, true);

            IRow irow = icursor.NextRow();

            // Each matching row becomes a new SystemObj; no matches give an empty list, never
            // null.
            while (irow != null)
            {
                SystemObj systemobj = new SystemObj();
                RowToObject(systemobj, table, irow);
                objects.Add(systemobj);
                irow = icursor.NextRow();
            }
            ReleaseCursor(icursor);

            fgdbdsWorkspace.DataSourceChange("SystemObj",
                                             "getsystemobjbyref",
                                             objects);
            return objects;
        }

        /// <summary>
        /// 根据应用对象的ID，找到SystemObj对象。
        /// 用于找到跟应用对象相关的系统信息
        /// </summary>
        /// <param name="refid"></param>
        /// <returns></returns>
        public List<SystemObj> GetSystemObjByRefID(int refid)
        {
            List<SystemObj> objects = new List<SystemObj>();
            // Matches refid alone, across all reference types.
            string whereclause = string.Format("refid ={0}",  refid);

            ICursor icursor = GetCursor(whereclause, true);

            IRow irow = icursor.NextRow();

            while (irow != null)
            {
                SystemObj systemobj = new SystemObj();
                RowToObject(systemobj, table, irow);
                objects.Add(systemobj);
                irow = icursor.NextRow();
            }
            ReleaseCursor(icursor);

            fgdbdsWorkspace.DataSourceChange("SystemObj",
                                             "getsystemobjbyrefid",
                                             objects);
            return objects;
        }
        /// <summary>
        /// 按照reftype的获取对象
        /// </summary>
        /// <param name="reftype"></param>
        /// <returns></returns>
        public List<SystemObj> GetSystemObjByRefType(string reftype)
        {
            List<SystemObj> objects = new List<SystemObj>();
            // Same case-insensitive, quote-doubled matching as GetSystemObjByRef, without the
            // refid condition.
            string whereclause = string.Format("lower(reftype)='{0}'", reftype.ToLower().Replace("'", "''"));

            ICursor icursor = GetCursor(whereclause, true);

            IRow irow = icursor.NextRow();

            while (irow != null)
            {
                SystemObj systemobj = new SystemObj();
                RowToObject(systemobj, table, irow);
                objects.Add(systemobj);
                irow = icursor.NextRow();
            }
            ReleaseCursor(icursor);

            fgdbdsWorkspace.DataSourceChange("SystemObj",
                                             "getsystemobjbyreftype",
                                             objects);
            return objects;
        }

        /// <summary>
        /// Finds rows whose reference type and name both match, ignoring case; the notification
        /// uses the "getsystemobjbyreftype" command string.
        /// </summary>
        public List<SystemObj> GetSystemObjByNameAndRefType(string name,string refType)
        {
            List<SystemObj> objects = new List<SystemObj>();
            string whereclause = string.Format("lower(reftype)='{0}' and lower(name)='{1}'",refType.ToLower().Replace("'", "''"), name.ToLower().Replace("'", "''"));

            ICursor icursor = GetCursor(whereclause, true);

            IRow irow = icursor.NextRow();

            while (irow != null)
            {
                SystemObj systemobj = new SystemObj();
                RowToObject(systemobj, table, irow);
                objects.Add(systemobj);
                irow = icursor.NextRow();
            }
            ReleaseCursor(icursor);

            fgdbdsWorkspace.DataSourceChange("SystemObj",
                                             "getsystemobjbyreftype",
                                             objects);
            return objects;
        }

        /// <summary>
        /// Same as GetSystemObjByNameAndRefType but matches the description column; a null
        /// description argument throws on ToLower.
        /// </summary>
        public List<SystemObj> GetSystemObjByDescriptionAndRefType(string description,string refType)
        {
            List<SystemObj> objects = new List<SystemObj>();
            string whereclause = string.Format("lower(reftype)='{0}' and lower(description)='{1}'",refType.ToLower().Replace("'", "''"), description.ToLower().Replace("'", "''"));

            ICursor icursor = GetCursor(whereclause, true);

            IRow irow = icursor.NextRow();

            while (irow != null)
            {
                SystemObj systemobj = new SystemObj();
                RowToObject(systemobj, table, irow);
                objects.Add(systemobj);
                irow = icursor.NextRow();
            }
            ReleaseCursor(icursor);

            fgdbdsWorkspace.DataSourceChange("SystemObj",
                                             "getsystemobjbyreftype",
                                             objects);
            return objects;
        }               
        /// <summary>
        /// 通过类型和应用对象的ID删除相关系统级对象
        /// 例如：按照样品的ID和类型Sample,找到相关的系统级对象后进行删除
        /// </summary>
        /// <param name="reftype"></param>
        /// <param name="refid"></param>
        public void DeleteSystemObjByRef(string reftype, int refid)
        {
            // Unlike DeleteSystemObj, this removes no blob files and sends no notification, and
            // finding no rows is not an error.
            string whereclause = string.Format("lower(reftype)='{0}' and refid ={1}", reftype.ToLower().Replace("'", "''"), refid);
            ICursor icursor = GetCursor(whereclause, false);
            IRow irow = icursor.NextRow();
            while (irow != null)
            {
                // Rows are deleted one by one through the open cursor before it is released.
                irow.Delete();

                irow = icursor.NextRow();
            }
            ReleaseCursor(icursor);

        }
        /// <summary>
        /// 返回所有的SystemObj对象
        /// </summary>
        /// <returns></returns>
        public List<SystemObj> GetAllSystemObj()
        {
            List<SystemObj> objects = new List<SystemObj>();
            // An empty where clause is passed so that the cursor covers the whole table.
            string whereclause = string.Empty;

            ICursor icursor = GetCursor(whereclause, true);

            IRow irow = icursor.NextRow();
            while (irow != null)
            {
                SystemObj systemobj = new SystemObj();
                RowToObject(systemobj, table, irow);
                objects.Add(systemobj);
                irow = icursor.NextRow();
            }
            ReleaseCursor(icursor);

            fgdbdsWorkspace.DataSourceChange("SystemObj",
                                             "getallsystemobj",
                                             objects);
            return objects;
        }
        /// <summary>
        /// 导出所有的SystemObj对象到XML
        /// </summary>
        public void OutputSystemObjToXML(System.Xml.XmlWriter writer)
        {            
            // Wraps the inherited table export in a SystemObj element; the writer must be at a
            // point where an element may start.
            writer.WriteStartElement("SystemObj");

            OutputTableToXML(writer);

            writer.WriteEndElement();
        }
    }
}
