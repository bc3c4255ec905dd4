namespace Ixritra.GX.Controls
{
	/// <summary>
	/// Which part of a list item to use.
	/// </summary>
	public enum ListItemEnum
	{
		/// <summary>
		/// Explicit values keep the meaning stable if members are reordered.
		/// </summary>
		Name = 0,
		Alias = 1,
		// other names the callers use for the same two parts
		NAME = Name, name = Name, By_Name = Name, IsName = Name, NameOnly = Name, UsesItemName = Name,
		ListName = Name, ListItem = Name, List = Name, ItemData = Name, None = Name, SYMB = Name,
		Symbol = Name,
		ALIAS = Alias, AliasOnly = Alias, AltName = Alias, Display = Alias, ItemNameAliases = Alias,
		Value = Alias, By_Value = Alias, strB = Alias
	}

	/// <summary>
	/// Whether a combo box is used.
	/// </summary>
	public enum UseComboboxEnum
	{
		/// <summary>
		/// Yes is 0, so a default-initialised field means a combo box is used.
		/// </summary>
		Yes = 0,
		No = 1,
		// other names the callers use
		AlwaysUseCombobox = Yes
	}

	/// <summary>
	/// Whether a file control opens an existing file or saves a new one.
	/// </summary>
	public enum FileOpenSaveEnum
	{
		Open = 0,
		Save = 1,
		// other names the callers use
		OPEN = Open, FileOpen = Open, OpenFile = Open, OpenFileName = Open, None = Open,
		SAVE = Save, FileSave = Save, FileSaveAs = Save, SaveAs = Save, SaveDlg = Save, SaveFile = Save,
		SAVE_FILE = Save, FILE_SAVE_DIALOG = Save
	}

	/// <summary>
	/// Whether the file must exist; Default means it must when the control opens a file.
	/// </summary>
	public enum FileMustExistEnum
	{
		Default = 0,
		Yes = 1,
		No = 2,
		// other names the callers use
		Undefined = Default, ShowHidden = Default,
		YES = Yes, True = Yes, _True = Yes, Exist = Yes, Exists = Yes, FileExists = Yes, FileMustExist = Yes,
		Must = Yes, MustExist = Yes, MUST_EXIST = Yes, Must_Exist = Yes, file_must_exist = Yes,
		MustExistReadOnly = Yes, INPUT_FILE_MUST_EXIST_AND_BE_UNIQUE = Yes, File = Yes, First = Yes, Used = Yes,
		NO = No, False = No, FALSE = No, _False = No, DoNotCare = No, DontCare = No, None = No, NoValidation = No,
		NO_FILE_CHECKING = No, Not_important = No, OUTPUT_FILE_MAY_BE_CREATED = No, Unchecked = No,
		Disabled = No, Any = No, FileDoesNotExist = No, FileAndDirectoryMaybe = No
	}

	/// <summary>
	/// Whether an existing file must be writeable.
	/// </summary>
	public enum FileMustBeWriteableEnum
	{
		No = 0,
		Yes = 1,
		// other names the callers use
		False = No, DoNotCheck = No, DoNotVerify = No,
		True = Yes, _True = Yes, WRITEABLE = Yes, MustBeWriteable = Yes, OUTPUT_FILE_MUST_BE_WRITABLE = Yes,
		Write = Yes, Enabled = Yes, IfItExists = Yes, IfAlreadyExist = Yes, NewOrExisting = Yes,
		DirectoryWriteable = Yes
	}

	/// <summary>
	/// Whether validation asks before an existing file is overwritten.
	/// </summary>
	public enum DisplayOverwritePromptDuringValidationEnum
	{
		Yes = 0,
		No = 1,
		// other names the callers use
		YES = Yes, TRUE = Yes, Prompt = Yes, DisplayPrompt = Yes, Overwrite = Yes, UseDefault = Yes,
		NO = No, Never = No, None = No, Hide = No, SuppressPrompt = No
	}

	/// <summary>
	/// Which reference channel a GDBChannelSelectorControl preselects.
	/// </summary>
	public enum ChannelSelectionFilter
	{
		X = 0,
		Y = 1,
		Z = 2
	}
}
