namespace Ixritra.GX.Controls.Helpers
{
	/// <summary>
	/// Behaviour for handling anchors when growing a parent window
	/// </summary>
	public enum GrowParentAnchorFamilyBehaviour
	{
		/// <summary>
		/// This means look up the owner chain 
		/// </summary>
		Undefined					=0,
		/// <summary>
		/// Move and resize
		/// </summary>
		MoveAndGrow					=1,
		/// <summary>
		/// Just move the anchor
		/// </summary>
		Move						=2,
		/// <summary>
		/// Just resize
		/// </summary>
		Grow						=3,
		/// <summary>
		/// Keep it in the same position
		/// </summary>
		Fixed						=4,

		// Other names the callers use, each equal to the declared behaviour it means.
		// Nothing set, or nothing implied: the default, Undefined (the control takes no part).
		None = Undefined, No = Undefined, Default = Undefined, Standard = Undefined, Normal = Undefined,
		Auto = Undefined, DoNotUseWithThisControl = Undefined, AnchorFamilyBehaviourChangesOnTopParent = Undefined,
		Allow = Undefined, Always = Undefined, Enable = Undefined, Increment = Undefined, Create = Undefined,
		Y = Undefined, ModalDialog = Undefined, CoordinateWithNoHScrollBars = Undefined, Minimize = Undefined,
		MaxAzimuthDistanceFromAnchor = Undefined, PrimarySecondary = Undefined, GroupBoxAndPanel = Undefined,
		Edges = Undefined, FirstControl = Undefined, GixGroupHeight = Undefined, SplitHorz = Undefined,
		AlwaysOriginalPair = Undefined, SameAsPreviousSibling = Undefined, OpposingParent = Undefined,
		// Moves and resizes with the family (position and size, both sides, the whole family).
		AnchorBoth = MoveAndGrow, AnchorTopLeftRight = MoveAndGrow, BottomLeftRight = MoveAndGrow,
		LeftRightTopAndBottom = MoveAndGrow, Bounds = MoveAndGrow, Both = MoveAndGrow, All = MoveAndGrow,
		ALL = MoveAndGrow, FullHorizontalAnchorGrow = MoveAndGrow, GrowAnchor = MoveAndGrow,
		GrowAnchored = MoveAndGrow, GROW_OFFSET_ANCHOR = MoveAndGrow, RIGHT_ANCHOR_GROW_LEFT_ANCHOR = MoveAndGrow,
		GrowChildAndAnchorHome = MoveAndGrow, GrowthRightParentLeft = MoveAndGrow,
		GrowParentAnchorFamilyByGrowth = MoveAndGrow, GrowAnchorFamily = MoveAndGrow, FreeFormGrowth = MoveAndGrow,
		AnchorFamily = MoveAndGrow, Family = MoveAndGrow, BothFamilies = MoveAndGrow, ParentAndAnchorFamily = MoveAndGrow,
		FullGroup = MoveAndGrow, SourceAndChildren = MoveAndGrow, OriginalPairAndChildren = MoveAndGrow,
		ChildDeterminesBoth = MoveAndGrow, MostFamilyMembers = MoveAndGrow, grow_parent_uses_all_controls = MoveAndGrow,
		// the 2D crooked-section dialog gives this check box 1 (MoveAndGrow)
		GrowVertical = MoveAndGrow,
		// Only moves (keeps its place relative to an anchor, edge or neighbour).
		Left = Move, LEFT = Move, Right = Move, Top = Move, Bottom = Move, BottomRight = Move, BottomMost = Move,
		Anchor = Move, AnchorLeft = Move, AnchorBottom = Move, AnchorLeftTop = Move, AnchorSelf = Move,
		AnchorParent = Move, AnchorToRightSide = Move, AnchorToLikeSide = Move, HorizontalAnchor = Move,
		SameAnchor = Move, RightAnchorConstant = Move, RightAnchoredHorizontally = Move,
		LeftAnchoredHorizontally = Move, MaintainRightAnchoredBorder = Move, RightAlign = Move,
		RightAndTopAligned = Move, Adjacent = Move, SHIFT = Move, DistanceToEdges = Move, DistanceFromRight = Move,
		LeftHandEdge = Move, LeftMostInFamily = Move, LeftMostMoveRight = Move, SameFamilyLeftEdge = Move,
		FamilyLocation = Move, APPEAR_BELOW = Move,
		// the 2D crooked-section dialog gives these same controls 2 (Move)
		GrowHorizontal = Move,
		// Only resizes (widens with the family or parent).
		Width = Grow, WIDTH = Grow, GrowParent = Grow, GrowWithParent = Grow, GrowRight = Grow, GrowLeft = Grow,
		GrowContractWidth = Grow, GrowAndShrink = Grow, GrowAll = Grow, GrowFull = Grow, FullyGrow = Grow,
		Full = Grow, AlwaysGrow = Grow, ExtendParent = Grow, ExpandWithParent = Grow, SizeWithForm = Grow,
		ParentWidth = Grow, ChildWidthResizable = Grow, BottomFixedWidthStretching = Grow, GrowChildControl = Grow,
		GrowHorizontallyWithParentsFamily = Grow, GrowOnDistanceFromControlBottomOrRightEdges = Grow,
		ChildMinimumSizeOnParentGrowth = Grow, Geogrowth = Grow, FamilySize = Grow,
		AddParentHeightToAnchorFamilyHeight = Grow, RightDockFill = Grow, HorizontalSingle = Grow,
		// the same controls in sibling dialogs (Gemcom import, split lines by direction, display grid) are Grow
		Horizontal = Grow, Vertical = Grow, Modified = Grow, NotOnCharAnchoring = Grow,
		// Keeps its place and size.
		HOLD = Fixed, DoNotGrow = Fixed, NoGrow = Fixed, KeepControlSize = Fixed, LeaveAsIs = Fixed,
		Constant = Fixed, GeoheightRetainHeight = Fixed, AvoidGrowthAndExtendInstead = Fixed,
		LimitToLeftAnchor = Fixed, AutoAdjustOnlyThisControl = Fixed
	}
}
