/*
 * Maps catalog metadata field types to their value tables and comparison operators, builds a
 * folder tree of dataset indexes, and generates SQL text that lists datasets and folders along an
 * ordered hierarchy of metadata fields. StructureQueryUtils decides which value table a field type
 * reads from, and ProduceHierarchy uses that choice when it joins one aliased table m0, m1, … per
 * hierarchy level onto Dataset. The hierarchy-list query orders fields by Hierarchy.[Order], so
 * list position i, alias m{i} and tree depth all stay aligned. Several generators end without a
 * WHERE clause so that callers can append status filters, and those filters refer to the Dataset
 * and ParentDataset aliases.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using Ixritra.PELNELIA.Core.SWIG;

using Ixritra.PELNELIA.SMQ;

/// <summary>
/// Holds a fixed revision number made of two constants, so ActualRevision is 69830 + 11914 = 81744.
/// </summary>
class TfsRevisionInfo
{
	public static int ActualRevision { get { return BaseRevision + RevisionDifference; } }
	public static int BaseRevision { get { return 69830; } }
	public static int RevisionDifference { get { return 11914; } }
}

namespace Ixritra.PELNELIA.SMQ
{
	class StructureQueryUtils
	{
		/// <summary>
		/// Each get builds a new list, so a caller that edits the result does not change what later
		/// callers receive. The keys are displayed operators and the values are the SQL text they
		/// map to.
		/// </summary>
		public static SortedList<string, string> ListOfDateOperators
		{
			get
			{
				return new SortedList<string, string>() {
				{ ">", ">" },
				{ ">=", ">=" },
				{ "<", "<" },
				{ "<=", "<=" },
				{ "=", "=" },
				{ "!=", "!=" }
			};
			}
		}

		/// <summary>
		/// Float and integer fields reuse the same six comparison operators as dates, and each call
		/// still returns a fresh instance.
		/// </summary>
		public static SortedList<string, string> ListOfFloatOperators { get { return ListOfDateOperators; } }
		public static SortedList<string, string> ListOfIntegerOperators { get { return ListOfDateOperators; } }
		/// <summary>
		/// StartsWith, EndsWith and Contains all map to LIKE, so the SQL value alone cannot tell
		/// them apart and the key has to be kept with it.
		/// </summary>
		public static SortedList<string, string> ListOfStringOperators
		{
			get
			{
				return new SortedList<string, string>() {
				{ "StartsWith", "LIKE" },
				{ "EndsWith", "LIKE" },
				{ "Contains", "LIKE" },


				{ "=", "=" },
				{ "!=", "!=" },
			};
			}
		}

		/// <summary>
		/// The match is exact and case-sensitive, so "date" or "datetime" returns false.
		/// </summary>
		public static bool IsDate( string valueTable )
		{
			if ( valueTable == "DateTime" || valueTable == "SmallDateTime" || valueTable == "Date" )
			{
				return true;
			}
			return false;
		}

		public static bool IsFloat( string valueTable )
		{
			if ( valueTable == "Decimal" || valueTable == "Float" || valueTable == "Money" || valueTable == "Numeric" || valueTable == "SmallMoney" )
			{
				return true;
			}
			return false;
		}

		public static bool IsInteger( string valueTable )
		{
			if ( valueTable == "Int" || valueTable == "SmallInt" || valueTable == "TinyInt" || valueTable == "Bit" || valueTable == "Integer" )
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Checks run in the order date, integer, float. Any other name, including one with
		/// different casing or null, falls through to the string table, so "Int" gives
		/// MetadataFieldValueInteger while "int" gives MetadataFieldValueString.
		/// </summary>
		public static string GetValueTableName( string valueTable )
		{
			if ( IsDate( valueTable ) )
			{
				return "MetadataFieldValueDate";
			}
			if ( IsInteger( valueTable ) )
			{
				return "MetadataFieldValueInteger";
			}
			if ( IsFloat( valueTable ) )
			{
				return "MetadataFieldValueFloat";
			}
			return "MetadataFieldValueString";
		}

	}
}

namespace Ixritra.PELNELIA.Core.Managed
{
	/// <summary>
	/// A folder tree keyed by path segment, where each node holds the dataset indexes filed
	/// directly in that folder.
	/// </summary>
	public class CatalogHierarchy : ICatalogHierarchy
	{
		public string Name { get; set; }
		public IList<int> DatasetIndexes { get; private set; }
		public IList<ICatalogHierarchy> SubFolders { get { return subFolders.Values; } }
		public ICatalogHierarchy ParentFolder { get; set; }

		public CatalogHierarchy()
		{
			Name = string.Empty;
			DatasetIndexes = new List<int>();
			ParentFolder = null;
		}

		public CatalogHierarchy( string name, CatalogHierarchy parent )
		{
			Name = name;
			DatasetIndexes = new List<int>();
			ParentFolder = parent;
		}

		/// <summary>
		/// Walks or creates one child per '/'-separated segment, skipping empty or whitespace
		/// segments, so "/A//B/" files the index under A then B. An empty string files the index at
		/// the node itself, and adding the same path again reuses the existing nodes.
		/// </summary>
		public void Add( string hierarchy, int index )
		{
			CatalogHierarchy current = this;
			if ( hierarchy == null )
			{
				throw new ArgumentNullException( "hierarchy" );
			}
			CatalogHierarchy subfolder;
			string[] hierarchies = hierarchy.Split( new char[] { '/' } );
			foreach ( string subHierarchy in hierarchies )
			{
				if ( !string.IsNullOrWhiteSpace( subHierarchy ) )
				{
					if ( current.subFolders.ContainsKey( subHierarchy ) )
					{
						subfolder = (CatalogHierarchy)current.subFolders[subHierarchy];
					}
					else
					{
						subfolder = new CatalogHierarchy( subHierarchy, current );
						current.subFolders.Add( subHierarchy, subfolder );
					}
					current = subfolder;
				}
			}
			// The same index can be added more than once, and no duplicates are removed.
			current.DatasetIndexes.Add( index );
		}

		/// <summary>
		/// Writes indexes in pre-order: a node's own indexes first, then each subfolder in sorted
		/// key order. For a root holding [5] with child A holding [2,3], the array becomes [5,2,3].
		/// The array must have room for every index in the subtree.
		/// </summary>
		public void FillInDatasetHierarchyIndex( int[] datasetHierarchyIndex )
		{
			int currentIndex = 0;

			FillInDatasetHierarchyIndex( datasetHierarchyIndex, ref currentIndex );
		}

		/// <summary>
		/// currentIndex is passed by ref so that every recursive call continues writing where the
		/// previous one stopped.
		/// </summary>
		private void FillInDatasetHierarchyIndex( int[] datasetHierarchyIndex, ref int currentIndex )
		{
			foreach ( int index in DatasetIndexes )
			{
				datasetHierarchyIndex[currentIndex++] = index;
			}
			foreach ( KeyValuePair<string, ICatalogHierarchy> folder in subFolders )
			{
				((CatalogHierarchy)folder.Value).FillInDatasetHierarchyIndex( datasetHierarchyIndex, ref currentIndex );
			}
		}

		/// <summary>
		/// Looks only at direct children and returns null when there is no child with that exact
		/// key.
		/// </summary>
		public ICatalogHierarchy FindChild( string name )
		{
			if ( subFolders.ContainsKey( name ) )
			{
				return subFolders[name];
			}
			return null;
		}

		/// <summary>
		/// The node's own indexes are always marked, even when depth is 0 or less. depth 2 adds the
		/// direct children, and depth 3 adds the grandchildren.
		/// </summary>
		public void MarkDatasetIndexes( IBitList results, int depth )
		{
			foreach ( int i in DatasetIndexes )
			{
				results.SetItemValue( i, true );
			}
			if ( depth > 1 )
			{
				foreach ( KeyValuePair<string, ICatalogHierarchy> hierachy in subFolders )
				{
					hierachy.Value.MarkDatasetIndexes( results, depth - 1 );
				}
			}

		}

		/// <summary>
		/// A SortedList keeps child order deterministic for SubFolders and for
		/// FillInDatasetHierarchyIndex.
		/// </summary>
		private SortedList<string, ICatalogHierarchy> subFolders = new SortedList<string, ICatalogHierarchy>();
	}
}

namespace Ixritra.PELNELIA.Core.Managed
{
	internal class Constant
	{
		/// <summary>
		/// Format placeholder {0} receives the server and {1} the initial catalog, and the inner
		/// provider string is embedded in escaped quotes.
		/// </summary>
		private static string CONNECTION_STRING = "metadata=res://*/IxritraSpatialCatalog.csdl|res://*/IxritraSpatialCatalog.ssdl|res://*/IxritraSpatialCatalog.msl;provider=System.Data.SqlClient;provider connection string=\"Data Source={0};Initial Catalog={1};Integrated Security=True;MultipleActiveResultSets=True\"";

		public static string ConnectionString(string server, string name)
		{
			return string.Format(CONNECTION_STRING, server, name);
		}
	}
}

namespace Ixritra.PELNELIA.Core.Managed
{
	public class ProduceHierarchy
	{
		public static string GenerateHierarchyListSQLStatement()
		{
			string hierarchyListSQLStatment = "SELECT MetadataField.Id, MetadataField.ValueTable FROM MetadataField ";
			hierarchyListSQLStatment += "INNER JOIN Hierarchy ON MetadataField.Id = Hierarchy.MetadataFieldId ";
			hierarchyListSQLStatment += "ORDER BY Hierarchy.[Order]";
			return hierarchyListSQLStatment;
		}

		public static string GenerateStructuredQueryFieldListSQLStatement()
		{
			string queryFieldListSQLStatement = "SELECT MetadataField.Id, MetadataField.ValueTable FROM MetadataField ";
			queryFieldListSQLStatement += "WHERE IsTag = 0 ORDER BY MetadataField.Id";
			return queryFieldListSQLStatement;
		}

		public static string GenerateStructuredQueryFieldNameListSQLStatement()
		{
			string fieldNameListSQLStatement = "SELECT MetadataField.Id, MetadataField.Name FROM MetadataField ";
			fieldNameListSQLStatement += "WHERE IsTag = 0 ORDER BY MetadataField.Id";
			return fieldNameListSQLStatement;
		}

		/// <summary>
		/// Expects column 0 to be an integer id and column 1 a string, and reads the reader to its
		/// end without closing it.
		/// </summary>
		public static List<KeyValuePair<int, string>> ParseMetadataFieldList( IDataReader reader )
		{
			List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();
			while ( reader.Read() )
			{
				int id = reader.GetInt32( 0 );
				string valueTable = reader.GetString( 1 );
				list.Add( new KeyValuePair<int, string>( id, valueTable ) );
			}
			return list;
		}

		/// <summary>
		/// Selects Id, Path, ParentId and one m{i}.Value column per level. It self-joins Dataset as
		/// ParentDataset so that parent status filters can be added, and it leaves out the WHERE
		/// clause for the callers below.
		/// </summary>
		public static string GenerateSQLStatmentForFullHierarchy( List<KeyValuePair<int, string>> hierarchyList )
		{
			string sqlStatment = "SELECT Dataset.Id, Dataset.Path, Dataset.ParentId";
			AddHierachySelection( hierarchyList, ref sqlStatment );
			sqlStatment += " FROM Dataset LEFT OUTER JOIN Dataset AS ParentDataset ON Dataset.ParentId = ParentDataset.Id ";
			AddHierachyJoinStatements( hierarchyList, ref sqlStatment );
			return sqlStatment;
		}

		public static string GenerateSQLStatmentForFullPublishedHierarchy( List<KeyValuePair<int, string>> hierarchyList )
		{
			string sqlStatment = GenerateSQLStatmentForFullHierarchy( hierarchyList );
			// StatusPublished refers to ParentDataset, so it only works after the full-hierarchy
			// statement, which declares that alias.
			sqlStatment += string.Format("WHERE {0}", StatusPublished());
			return sqlStatment;
		}

		public static string GenerateSQLStatmentForFullPublishedParentHierarchy( List<KeyValuePair<int, string>> hierarchyList )
		{
			string sqlStatment = GenerateSQLStatmentForFullHierarchy( hierarchyList );
			sqlStatment += string.Format("WHERE {0}", StatusPublishedParent());
			return sqlStatment;
		}

		public static string GenerateSQLStatmentForFullMDESubmittedHierarchy()
		{
			// SelectStatement ends with a space, so appending "WHERE" directly still produces
			// valid SQL.
			string sqlStatement = SelectStatement();
			sqlStatement += string.Format("WHERE {0}", StatusMDEUpload());
			return sqlStatement;
		}


		/// <summary>
		/// Emits ", m0.Value, m1.Value, …", one entry per list item. The joins must use the same
		/// list so that every alias exists.
		/// </summary>
		public static void AddHierachySelection( List<KeyValuePair<int, string>> list, ref string sqlString )
		{
			for ( int i = 0; i < list.Count; i++ )
			{
				sqlString += string.Format( ", m{0}.Value", i );
			}
		}

		public static string GetHierarchyColumnList( List<KeyValuePair<int, string>> list )
		{
			List<string> columns = new List<string>();
			for ( int i = 0; i < list.Count; i++ )
			{
				columns.Add( string.Format( "m{0}.Value", i ) );
			}
			return string.Join( ", ", columns );
		}

		//SQL functions only work on strings of length of 8K chars. Hehe, if you got more levels 
		//you have bigger problems.
		public static string GetHierarchyConcatenateExpression( List<KeyValuePair<int, string>> list )
		{
			// A level whose value is NULL adds nothing, and a non-null value adds '/' plus the
			// value with any '/' replaced by '_'. The parts are joined with +, so levels "A" and
			// "B" give "/A/B".
			const string replaceString = "CASE WHEN m{0}.Value IS NULL THEN '' ELSE '/' + REPLACE(REPLACE(m{0}.Value, '/', '_'), '', '_') END";
			List<string> columns = new List<string>();
			for ( int i = 0; i < list.Count; i++ )
			{
				columns.Add( string.Format(replaceString, i ) );
			}

			return string.Join( " + ", columns );
		}

		public static void AddHierarchyOneColumnSelection( List<KeyValuePair<int, string>> list, string alias, ref string sqlString )
		{
			// Brackets are removed from the alias so that it cannot close the bracketed identifier
			// early.
			sqlString += ", " + GetHierarchyConcatenateExpression( list) + " AS [" + alias.Replace("[",string.Empty).Replace("]", string.Empty) + "]";
		}

		public static void AddHierachyJoinStatements( List<KeyValuePair<int, string>> list, ref string sqlString )
		{
			// With no folder list, every level is joined with LEFT OUTER JOIN, so a dataset
			// missing a level still appears with NULL in that column.
			AddHierachyJoinStatements( list, null, string.Empty, ref sqlString );
		}

		// This one is for going down the tree for a given set of folders.
		private static void AddHierachyJoinStatementsForFolderSelection( List<KeyValuePair<int, string>> list, List<string> parentFolders, ref string sqlString )
		{
			AddHierachyJoinStatements( list, parentFolders, "INNER JOIN", ref sqlString );
		}

		// This one is for going down the tree for a given set of folders.
		private static void AddHierachyJoinStatementsForDatasetSelection( List<KeyValuePair<int, string>> list, List<string> parentFolders, ref string sqlString )
		{
			AddHierachyJoinStatements( list, parentFolders, "LEFT OUTER JOIN", ref sqlString );
		}

		private static void AddHierachyJoinStatements( List<KeyValuePair<int, string>> list, List<string> parentFolders, string lastJoinType, ref string sqlString )
		{
			int count = list.Count;
			string joinType = "LEFT OUTER JOIN";

			// Only levels up to one past the given folders are joined. With 4 levels and folders
			// ["X","Y"], count is 3: m0 and m1 are INNER joined and filtered to X and Y, m2 uses
			// lastJoinType, and m3 is not joined.
			if ( parentFolders != null )
			{
				count = Math.Min( count, parentFolders.Count + 1 );
				joinType = "INNER JOIN";
			}
			
			for ( int i = 0; i < count; i++ )
			{
				string metadataFieldType = StructureQueryUtils.GetValueTableName( list[i].Value );

				if ( parentFolders != null && i == parentFolders.Count )
				{
					joinType = lastJoinType;
				}

				//This is a bit wierd. Turn out Linq is really bad at doing joins between
				// the MetadataFieldValue table and the MetadataFieldString table without
				// compiling the So we end up with the backward condition from what we 
				// like to see. Joining the MetadataFieldValueString with the MetadataFieldString
				// table before the outer join make it right.

				if ( metadataFieldType.Equals( "MetadataFieldValueString" ) )
				{
					sqlString += string.Format( "{2} (SELECT vs.DatasetId, s.Value, s.MetadataFieldId FROM MetadataFieldValueString vs JOIN MetadataFieldStrings s ON vs.MetadataFieldStringsId = s.Id) m{0} ON m{0}.DatasetId = Dataset.Id AND m{0}.MetadataFieldId = {1} ", i, list[i].Key, joinType );
				}
				else
				{
					// Date, integer and float value tables are joined directly under the alias,
					// matched by dataset and metadata field id.
					sqlString += string.Format( "{3} {0} m{1} ON m{1}.DatasetId = Dataset.Id AND m{1}.MetadataFieldId = {2} ", metadataFieldType, i, list[i].Key, joinType );
				}

				if ( parentFolders != null && i < parentFolders.Count )
				{
					// Single quotes are doubled so that a folder name stays inside the SQL
					// literal. A null folder becomes the empty string.
					sqlString +=
						string.Format( "AND m{0}.Value = '{1}' ", i, ( parentFolders[i] ?? string.Empty ).Replace( "'", "''" ) );
				}
			}
		}

		public static string GenerateSQLStatmentForListOfFoldersAtSpecifiedLevel( List<KeyValuePair<int, string>> hierarchyList,
									List<string> parentFolders )
		{
			// Listing folders needs one level beyond the given folders, so at least one more
			// hierarchy field than there are folders is required.
			if ( hierarchyList.Count <= parentFolders.Count )
			{
				throw new ArgumentOutOfRangeException();
			}

			// The next level, m{parentFolders.Count}, is the one selected. Because that level is
			// INNER joined, datasets that have no value there contribute no folder.
			string sqlStatment = string.Format( "SELECT DISTINCT(m{0}.Value) FROM Dataset ", parentFolders.Count );

			AddHierachyJoinStatementsForFolderSelection( hierarchyList, parentFolders, ref sqlStatment );

			return sqlStatment;
		}

		public static string GenerateSQLStatmentForListOfFoldersAtSpecifiedLevelIncludeStatusAllVerified( List<KeyValuePair<int, string>> hierarchyList,
									List<string> parentFolders )
		{
			string sqlStatment = GenerateSQLStatmentForListOfFoldersAtSpecifiedLevel( hierarchyList, parentFolders );

			sqlStatment += string.Format( "WHERE {0}", StatusAllVerified() );

			return sqlStatment;
		}

		public static string GenerateSQLStatmentForListOfDatasetsAtSpecifiedLevel( List<KeyValuePair<int, string>> hierarchyList,
											   List<string> parentFolders )
		{
			// Equal counts are allowed here. In that case no level beyond the folders is joined
			// and no WHERE clause is added.
			if ( hierarchyList.Count < parentFolders.Count )
			{
				throw new ArgumentOutOfRangeException();
			}

			string sqlStatment = SelectStatement();

			AddHierachyJoinStatementsForDatasetSelection( hierarchyList, parentFolders, ref sqlStatment );

			// The next level is LEFT joined, so requiring it to be NULL keeps only datasets placed
			// directly in the given folder and not deeper.
			if ( hierarchyList.Count > parentFolders.Count )
			{
				sqlStatment += string.Format( "WHERE m{0}.Value IS NULL", parentFolders.Count );
			}

			return sqlStatment;
		}

		public static string GenerateSQLStatmentForListOfDatasetsAtSpecifiedLevelIncludeStatusAllVerified( List<KeyValuePair<int, string>> hierarchyList,
											   List<string> parentFolders )
		{
			string sqlStatment = GenerateSQLStatmentForListOfDatasetsAtSpecifiedLevel( hierarchyList, parentFolders );

			string and = "AND";
			// When the counts are equal, the base statement has no WHERE clause, so the status
			// filter has to start one instead of extending it.
			if ( hierarchyList.Count == parentFolders.Count )
			{
				and = "WHERE";
			}

			sqlStatment += string.Format( " {0} {1}", and, StatusAllVerified());

			return sqlStatment;
		}

		public static string GenerateSQLStatmentForListOfVerifiedDatasetsAtSpecifiedLevel( List<KeyValuePair<int, string>> hierarchyList,
									   List<string> parentFolders )
		{
			// Follows the same WHERE-or-AND rule as above, but uses the stricter verified filter.
			string sqlStatment = GenerateSQLStatmentForListOfDatasetsAtSpecifiedLevel(hierarchyList, parentFolders);

			string and = "AND";
			if ( hierarchyList.Count == parentFolders.Count )
			{
				and = "WHERE";
			}

			sqlStatment += string.Format( " {0} {1}", and, StatusVerified());

			return sqlStatment;
		}

		public static string GenerateSQLStatmentForMDESubmittedWithPathFilter( List<string> parentFolders )
		{
			string pathFilter = string.Empty;
			foreach ( string folder in parentFolders )
			{
				// Folders are joined with the platform separator and a trailing separator is
				// added, so on Windows ["A","B"] becomes "A\B\".
				pathFilter += folder + System.IO.Path.DirectorySeparatorChar;
			}

			pathFilter = pathFilter.Replace( "'", "''" );

			string sqlStatment = SelectStatement();

			// The '\\' in the C# literal becomes one backslash in SQL, so paths stored as "A\B\…"
			// and as "\A\B\…" both match.
			sqlStatment += string.Format("WHERE {0} AND (Dataset.Path LIKE '{1}%' OR Dataset.Path LIKE '\\{1}%')", StatusMDEUpload(), pathFilter);
			return sqlStatment;
		}

		public static string GenerateSQLStatmentForListOfDatasetsWithPathFilterIncludeAllVerified( List<KeyValuePair<int, string>> hierarchyList,
														 List<string> parentFolders )
		{
			if ( hierarchyList.Count < parentFolders.Count )
			{
				throw new ArgumentOutOfRangeException();
			}

			string sqlStatment = SelectStatement();

			// No IS NULL condition is added for the next level, so datasets at any depth under the
			// given folders are returned.
			AddHierachyJoinStatementsForDatasetSelection( hierarchyList, parentFolders, ref sqlStatment );

			sqlStatment += string.Format( "WHERE {0}", StatusAllVerified() );

			return sqlStatment;
		}

		private static string SelectStatement()
		{
			string sqlStatment = "SELECT Dataset.Id, Dataset.Path FROM Dataset ";

			return sqlStatment;
		}

		public static string StatusPublished()
		{
			// Besides matching on its own status, a row also qualifies when its status is 5 and
			// its parent's status is 3, which depends on the ParentDataset join.
			return "((Dataset.StatusId = 3 AND Dataset.IsParent = 0) OR (Dataset.StatusId = 5 AND ParentDataset.StatusId = 3))";
		}

		private static string StatusPublishedParent()
		{
			return "(Dataset.StatusId = 3 AND Dataset.IsParent = 1)";
		}

		private static string StatusMDEUpload()
		{
			return "Dataset.StatusId = 7";
		}

		private static string StatusAllVerified()
		{
			// Accepts status 2, 3 or 6 whatever the IsParent value is.
			return "(Dataset.StatusId = 2 OR Dataset.StatusId = 3 OR Dataset.StatusId = 6)";
		}
		public static string StatusVerified()
		{
			// Unlike StatusAllVerified, status 3 counts here only when IsParent is 0.
			return "((Dataset.StatusId = 3 AND Dataset.IsParent = 0) OR Dataset.StatusId = 2 OR Dataset.StatusId = 6)";
		}
	}
}
