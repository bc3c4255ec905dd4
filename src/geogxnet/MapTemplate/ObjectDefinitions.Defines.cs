// ObjectDefinitions: AddFromDefines, which MapTemplateUtil calls, over the class's fields: the
// base (surround) and data group
// definitions of a template definitions file, their names, descriptions and definitions by name.
using System.Collections;
using System.Collections.Generic;

namespace Ixritra.GX.MapTemplate
{
    public partial class ObjectDefinitions
    {
        /// <summary>Adds the definitions of a definitions file; a name already held is replaced.</summary>
        public void AddFromDefines(maptemplate.maptemplatedefinesType oDefines)
        {
            if (m_oBaseDefinitions == null)
                m_oBaseDefinitions = new SortedList(System.StringComparer.InvariantCultureIgnoreCase);
            if (m_oDataDefinitions == null)
                m_oDataDefinitions = new SortedList(System.StringComparer.InvariantCultureIgnoreCase);
            for (int i = 0; i < oDefines.basedefinitionCount; i++)
            {
                maptemplate.definitionType oDef = oDefines.GetbasedefinitionAt(i);
                m_oBaseDefinitions[oDef.Getname().ToString()] = oDef;
            }
            for (int i = 0; i < oDefines.datadefinitionCount; i++)
            {
                maptemplate.definitionType oDef = oDefines.GetdatadefinitionAt(i);
                m_oDataDefinitions[oDef.Getname().ToString()] = oDef;
            }
            ListNames(m_oBaseDefinitions, out m_arrBaseList, out m_arrBaseDescriptions);
            ListNames(m_oDataDefinitions, out m_arrDataList, out m_arrDataDescriptions);
        }

        private static void ListNames(SortedList oDefinitions, out string[] arrNames, out string[] arrDescriptions)
        {
            List<string> names = new List<string>();
            List<string> descriptions = new List<string>();
            foreach (maptemplate.definitionType oDef in oDefinitions.Values)
            {
                names.Add(oDef.Getname().ToString());
                descriptions.Add(oDef.Hasdescription() ? oDef.description.ToString() : string.Empty);
            }
            arrNames = names.ToArray();
            arrDescriptions = descriptions.ToArray();
        }
    }
}
