/*
 * Enums shared by the scroll views, covering list and grid arrangement direction, which grid axis
 * is fixed, expand animation style, corner indices, loading tip stages, message kinds and snap
 * progress.
 */
using UnityEngine;

namespace SuperScrollView
{
	public enum ExpandAnimationType
	{
		Clip,
		Fade,
		ClipFade,
	}

	public enum GridFixedType
	{
		ColumnCountFixed,
		RowCountFixed,
	}

	/// <summary>
	/// Values run clockwise from bottom left, the same order RectTransform.GetWorldCorners uses to
	/// fill its array.
	/// </summary>
	public enum ItemCornerEnum
	{
		LeftBottom = 0,
		LeftTop = 1,
		RightTop = 2,
		RightBottom = 3,
	}


	public enum ListItemArrangeType
	{
		TopToBottom,
		BottomToTop,
		LeftToRight,
		RightToLeft,
	}

	public enum GridItemArrangeType
	{
		TopLeftToBottomRight,
		BottomLeftToTopRight,
		TopRightToBottomLeft,
		BottomRightToTopLeft,
	}


	public enum LoadingTipStatus
	{
		None =0,
		WaitContinureDrag=1,
		WaitRelease=2,
		WaitLoad =3,
		Loaded=4,
	}


	public enum MsgTypeEnum
	{
		Str,
		Picture,
		/// <summary>
		/// Count takes the next value, 2, so it equals the number of message kinds above it.
		/// </summary>
		Count
	}

	public enum SnapStatus
	{
		NoTargetSet = 0,
		TargetHasSet,
		SnapMoving,
		SnapMoveFinish,
	}
}
