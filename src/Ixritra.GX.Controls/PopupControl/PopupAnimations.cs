using System;

namespace PopupControl
{
	/// <summary>
	/// Popup animations.
	/// </summary>
	[Flags]
	internal enum PopupAnimations
	{
		/// <summary>
		/// No animation.
		/// </summary>
		None = 0,
		/// <summary>
		/// Animates the window from left to right.
		/// This flag can be used with roll or slide animation.
		/// It is ignored when used with AnimationFlags_Center
		/// </summary>
		LeftToRight = 0x00000001,
		/// <summary>
		/// Animates the window from right to left.
		/// This flag can be used with roll or slide animation.
		/// It is ignored when used with AnimationFlags_Center
		/// </summary>
		RightToLeft = 0x00000002,
		/// <summary>
		/// Animates the window from top to bottom.
		/// This flag can be used with roll or slide animation.
		/// It is ignored when used with AnimationFlags_Center
		/// </summary>
		TopToBottom = 0x00000004,
		/// <summary>
		/// Animates the window from bottom to top.
		/// This flag can be used with roll or slide animation.
		/// It is ignored when used with AnimationFlags_Center
		/// </summary>
		BottomToTop = 0x00000008,
		/// <summary>
		/// Makes the window appear to collapse inward if hiding or
		/// expand outward if showing.
		/// The various directional animation flags are ignored if Center
		/// is specified.
		/// </summary>
		Center = 0x00000010,
		/// <summary>
		/// Uses slide animation. Default is roll.
		/// </summary>
		Slide = 0x00040000,
		/// <summary>
		/// Uses a fade effect. This flag can be used only if hwnd is a top level window
		/// </summary>
		Blend = 0x00080000,
		/// <summary>
		/// Uses roll animation.
		/// </summary>
		Roll = 0x00100000,
		/// <summary>
		/// Uses the animation for system default.
		/// </summary>
		SystemDefault = 0x00200000
	}
}
