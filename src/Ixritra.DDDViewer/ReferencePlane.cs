/*
 * Wraps the reference plane of a 3D view control, forwarding every property and method to
 * m_view.DDDView. When the view or its DDDView is null, setters do nothing and getters return
 * fixed defaults: zeros, None, Front or false for most, but true for the Moveable and visibility
 * flags. The azimuth vector and its two points are stored together on the view, so each of those
 * properties reads all nine values and writes them back with only its own part replaced. The key
 * and mouse-wheel handlers switch Mode, step the plane and redraw. Point queries use -1E+32 as a
 * "no point" marker.
 */
using Ixritra.GX.Controls.Helpers;
using Ixritra.GX.Controls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ixritra.DDDViewer
{
    [Translation("core", "GX/3DViewer")]
    public class ReferencePlane : Ixritra.GX.Controls.Helpers.TranslateClass
    {
        #region Constants

        /// <summary>
        /// The integer values are passed to and read from the view through ClipType, so each number
        /// must keep its current meaning there.
        /// </summary>
        public enum ReferencePlaneClipType
        {
            Front = 0,
            Back = 1,
            Section = 2,
        }

        /// <summary>
        /// Stored on the view as an int through Mode; ProcessCmdKey and OnKeyUp switch between
        /// these values, so the numbers must match what the view uses.
        /// </summary>
        public enum ReferencePlaneMode
        {
            None = 0,
            MovingX = 1,
            MovingY = 2,
            MovingZ = 3,
            AnglingX = 4,
            AnglingY = 5,
            AnglingZ = 6,
            SelectingPoint = 7,
            SelectingDigitizedLineSegment = 8,
            DefiningPlane = 9
        }


        #endregion

        #region Fields

        /// <summary>
        /// The view this wrapper drives; it may be null, and every property checks it, but
        /// ProcessCmdKey's arrow cases, OnKeyUp and OnMouseWheel use it directly and need a live
        /// view with a DDDView.
        /// </summary>
        DDDViewControl m_view = null;
        #endregion

        #region Constructors

        /// <summary>
        /// Only stores the reference; a null view is accepted and turns every property into its
        /// no-view default.
        /// </summary>
        public ReferencePlane(DDDViewControl view)
        {
            m_view = view;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Reads false when there is no view; setting it without a view is silently ignored.
        /// </summary>
        public bool IsOn
        {
            get { return (null != m_view && null != m_view.DDDView && m_view.DDDView.IsReferencePlaneOn()); }
            set 
            {
                if (null != m_view && null != m_view.DDDView)
                {
                    if (value)
                    {
                        m_view.DDDView.TurnOnReferencePlane();
                    }
                    else
                    {
                        m_view.DDDView.TurnOffReferencePlane();
                    }
                }
            }
        }

        /// <summary>
        /// The view's int is cast straight to the enum, so a number outside the declared members
        /// comes back as an unnamed enum value rather than failing; None is returned when there is
        /// no view.
        /// </summary>
        public ReferencePlane.ReferencePlaneMode Mode
        {
            get { return (null != m_view && null != m_view.DDDView) ? ((ReferencePlane.ReferencePlaneMode)m_view.DDDView.GetReferencePlaneMode()) : ReferencePlane.ReferencePlaneMode.None; }
            set 
            {
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.SetReferencePlaneMode((int)value);
                }
            }
        }

        /// <summary>
        /// Returns (0, 0, 0) when there is no view, which cannot be told apart from a real anchor
        /// at the origin.
        /// </summary>
        public Point3d Anchor
        {
            get
            {
                double dX = 0.0, dY = 0.0, dZ = 0.0;
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.GetReferencePlaneAnchor(ref dX, ref dY, ref dZ);
                }
                return new Point3d(dX, dY, dZ);
            }
            set
            {
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.SetReferencePlaneAnchor(value.X, value.Y, value.Z);
                }
            }
        }

        /// <summary>
        /// Same pattern as Anchor: zeros without a view, and the three values are passed through
        /// unchanged in both directions.
        /// </summary>
        public Point3d Angles
        {
            get
            {
                double dX = 0.0, dY = 0.0, dZ = 0.0;
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.GetReferencePlaneAngles(ref dX, ref dY, ref dZ);
                }
                return new Point3d(dX, dY, dZ);
            }
            set
            {
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.SetReferencePlaneAngles(value.X, value.Y, value.Z);
                }
            }
        }

        /// <summary>
        /// The getter fetches the vector together with P1 and P2 and returns only the vector part.
        /// </summary>
        public Point3d AzimuthVector
        {
            get
            {
                double dVectorX = 0.0, dVectorY = 0.0, dVectorZ = 0.0;
                double dP1X = 0.0, dP1Y = 0.0, dP1Z = 0.0;
                double dP2X = 0.0, dP2Y = 0.0, dP2Z = 0.0;
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.GetReferencePlaneAzimuth(ref dVectorX, ref dVectorY, ref dVectorZ,
                        ref dP1X, ref dP1Y, ref dP1Z,
                        ref dP2X, ref dP2Y, ref dP2Z);
                }

                return new Point3d(dVectorX, dVectorY, dVectorZ);
            }
            set
            {
                // Reads the current vector and points first so that the write-back keeps P1 and P2
                // unchanged; only the vector takes the new value.
                if (null != m_view && null != m_view.DDDView)
                {
                    double dVectorX = 0.0, dVectorY = 0.0, dVectorZ = 0.0;
                    double dP1X = 0.0, dP1Y = 0.0, dP1Z = 0.0;
                    double dP2X = 0.0, dP2Y = 0.0, dP2Z = 0.0;
                    m_view.DDDView.GetReferencePlaneAzimuth(ref dVectorX, ref dVectorY, ref dVectorZ,
                        ref dP1X, ref dP1Y, ref dP1Z,
                        ref dP2X, ref dP2Y, ref dP2Z);

                    m_view.DDDView.SetReferencePlaneAzimuth(value.X, value.Y, value.Z,
                        dP1X, dP1Y, dP1Z,
                        dP2X, dP2Y, dP2Z);
                }
            }
        }

        /// <summary>
        /// Returns only the P1 part of the nine values fetched from the view.
        /// </summary>
        public Point3d AzimuthP1
        {
            get
            {
                double dVectorX = 0.0, dVectorY = 0.0, dVectorZ = 0.0;
                double dP1X = 0.0, dP1Y = 0.0, dP1Z = 0.0;
                double dP2X = 0.0, dP2Y = 0.0, dP2Z = 0.0;
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.GetReferencePlaneAzimuth(ref dVectorX, ref dVectorY, ref dVectorZ,
                        ref dP1X, ref dP1Y, ref dP1Z,
                        ref dP2X, ref dP2Y, ref dP2Z);
                }

                return new Point3d(dP1X, dP1Y, dP1Z);
            }
            set
            {
                // Reads all nine values, then writes them back with P1 replaced, keeping the
                // vector and P2 unchanged.
                if (null != m_view && null != m_view.DDDView)
                {
                    double dVectorX = 0.0, dVectorY = 0.0, dVectorZ = 0.0;
                    double dP1X = 0.0, dP1Y = 0.0, dP1Z = 0.0;
                    double dP2X = 0.0, dP2Y = 0.0, dP2Z = 0.0;
                    m_view.DDDView.GetReferencePlaneAzimuth(ref dVectorX, ref dVectorY, ref dVectorZ,
                        ref dP1X, ref dP1Y, ref dP1Z,
                        ref dP2X, ref dP2Y, ref dP2Z);

                    m_view.DDDView.SetReferencePlaneAzimuth(dVectorX, dVectorY, dVectorZ,
                         value.X, value.Y, value.Z,
                         dP2X, dP2Y, dP2Z);
                }
            }
        }

        /// <summary>
        /// Returns only the P2 part of the nine values fetched from the view.
        /// </summary>
        public Point3d AzimuthP2
        {
            get
            {
                double dVectorX = 0.0, dVectorY = 0.0, dVectorZ = 0.0;
                double dP1X = 0.0, dP1Y = 0.0, dP1Z = 0.0;
                double dP2X = 0.0, dP2Y = 0.0, dP2Z = 0.0;
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.GetReferencePlaneAzimuth(ref dVectorX, ref dVectorY, ref dVectorZ,
                        ref dP1X, ref dP1Y, ref dP1Z,
                        ref dP2X, ref dP2Y, ref dP2Z);
                }

                return new Point3d(dP2X, dP2Y, dP2Z);
            }
            set
            {
                // Reads all nine values, then writes them back with P2 replaced, keeping the
                // vector and P1 unchanged.
                if (null != m_view && null != m_view.DDDView)
                {
                    double dVectorX = 0.0, dVectorY = 0.0, dVectorZ = 0.0;
                    double dP1X = 0.0, dP1Y = 0.0, dP1Z = 0.0;
                    double dP2X = 0.0, dP2Y = 0.0, dP2Z = 0.0;
                    m_view.DDDView.GetReferencePlaneAzimuth(ref dVectorX, ref dVectorY, ref dVectorZ,
                        ref dP1X, ref dP1Y, ref dP1Z,
                        ref dP2X, ref dP2Y, ref dP2Z);

                    m_view.DDDView.SetReferencePlaneAzimuth(dVectorX, dVectorY, dVectorZ,
                         dP1X, dP1Y, dP1Z,
                         value.X, value.Y, value.Z);
                }
            }
        }

        /// <summary>
        /// Without a view the getter returns three points with every coordinate at -1E+32, the
        /// marker bIsPointValid treats as invalid.
        /// </summary>
        public System.Collections.Generic.List<Point3d> ThreePointsOnPlane
        {
            get
            {
                double dP0X = -1E+32, dP0Y = -1E+32, dP0Z = -1E+32;
                double dP1X = -1E+32, dP1Y = -1E+32, dP1Z = -1E+32;
                double dP2X = -1E+32, dP2Y = -1E+32, dP2Z = -1E+32;
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.GetThreePointsOnReferencePlane(ref dP0X, ref dP0Y, ref dP0Z,
                        ref dP1X, ref dP1Y, ref dP1Z,
                        ref dP2X, ref dP2Y, ref dP2Z);
                }
                return new System.Collections.Generic.List<Point3d>(3) 
                {
                    new Point3d(dP0X, dP0Y, dP0Z),
                    new Point3d(dP1X, dP1Y, dP1Z),
                    new Point3d(dP2X, dP2Y, dP2Z) 
                };
            }
            // The first three points are used and any further ones are ignored. The setter throws
            // when there is no view, when fewer than three points are given, or when the view
            // reports that it could not position the plane on them. A null list throws
            // NullReferenceException only when a view exists, because the null checks
            // short-circuit before Count is read.
            set
            {
                bool bReturn = false;
                if (null != m_view && null != m_view.DDDView && value.Count > 2)
                {
                    if (m_view.DDDView.bPositionReferencePlaneOnPoints(value[0].X, value[0].Y, value[0].Z, value[1].X, value[1].Y, value[1].Z, value[2].X, value[2].Y, value[2].Z))
                    {
                        bReturn = true;
                    }
                }
                if (!bReturn)
                {
                    throw new System.Exception();
                }
            }
        }

        /// <summary>
        /// Unlike IsOn, these three report true when there is no view.
        /// </summary>
        public bool MoveableInX
        {
            get { return (null == m_view || null == m_view.DDDView || m_view.DDDView.bIsReferencePlaneMoveableInX()); }
        }

        public bool MoveableInY
        {
            get { return (null == m_view || null == m_view.DDDView || m_view.DDDView.bIsReferencePlaneMoveableInY()); }
        }

        public bool MoveableInZ
        {
            get { return (null == m_view || null == m_view.DDDView || m_view.DDDView.bIsReferencePlaneMoveableInZ()); }
        }

        /// <summary>
        /// The three angle getters return 0.0 without a view and cannot be set from here; the
        /// angles change through Angles or plane movement.
        /// </summary>
        public double AngleFromXYPlane
        {
            get
            {
                double dAngleFromXYPlane = 0.0;
                if (null != m_view && null != m_view.DDDView)
                {
                    dAngleFromXYPlane = m_view.DDDView.GetAngleBetweenReferencePlaneAndXYPlane();
                }
                return dAngleFromXYPlane;
            }
        }

        public double AngleFromXZPlane
        {
            get
            {
                double dAngleFromXZPlane = 0.0;
                if (null != m_view && null != m_view.DDDView)
                {
                    dAngleFromXZPlane = m_view.DDDView.GetAngleBetweenReferencePlaneAndXZPlane();
                }
                return dAngleFromXZPlane;
            }
        }

        public double AngleFromYZPlane
        {
            get
            {
                double dAngleFromYZPlane = 0.0;
                if (null != m_view && null != m_view.DDDView)
                {
                    dAngleFromYZPlane = m_view.DDDView.GetAngleBetweenReferencePlaneAndYZPlane();
                }
                return dAngleFromYZPlane;
            }
        }

        /// <summary>
        /// The step the view applies per axis when the plane is moved, for example by
        /// IncrementReferencePlane; zeros without a view.
        /// </summary>
        public Point3d MoveIncrement
        {
            get
            {
                double dX = 0.0, dY = 0.0, dZ = 0.0;
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.GetReferencePlaneMoveIncrement(ref dX, ref dY, ref dZ);
                }
                return new Point3d(dX, dY, dZ);
            }
            set
            {
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.SetReferencePlaneMoveIncrement(value.X, value.Y, value.Z);
                }
            }
        }

        /// <summary>
        /// The view fills the value through a ref parameter; 0.0 is returned when there is no view.
        /// </summary>
        public double AngleIncrement
        {
            get
            {
                double dAngle = 0.0;
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.GetReferencePlaneAngleIncrement(ref dAngle);
                }
                return dAngle;
            }
            set
            {
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.SetReferencePlaneAngleIncrement(value);
                }
            }
        }

        /// <summary>
        /// Filled through a ref parameter like AngleIncrement; 0.0 without a view.
        /// </summary>
        public double SquareSize
        {
            get
            {
                double dSize = 0.0;
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.GetReferencePlaneSquareSize(ref dSize);
                }
                return dSize;
            }
            set
            {
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.SetReferencePlaneSquareSize(value);
                }
            }
        }

        /// <summary>
        /// Both visibility getters default to true without a view.
        /// </summary>
        public bool FillVisibility
        {
            get { return (null == m_view || null == m_view.DDDView || m_view.DDDView.GetReferencePlaneFillVisibility()); }
            set
            {
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.SetReferencePlaneFillVisibility(value);
                }
            }
        }

        public bool SquaresVisibility
        {
            get { return (null == m_view || null == m_view.DDDView || m_view.DDDView.GetReferencePlaneSquaresVisibility()); }
            set
            {
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.SetReferencePlaneSquaresVisibility(value);
                }
            }
        }

        /// <summary>
        /// Clip and bTargetExtension default to false without a view, while ClipType defaults to
        /// Front.
        /// </summary>
        public bool Clip
        {
            get { return (null != m_view && null != m_view.DDDView && m_view.DDDView.GetReferencePlaneClipFlag()); }
            set 
            {
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.SetReferencePlaneClipFlag(value);
                }
            }
        }

        public ReferencePlane.ReferencePlaneClipType ClipType
        {
            get { return (null != m_view && null != m_view.DDDView) ? ((ReferencePlane.ReferencePlaneClipType)m_view.DDDView.GetReferencePlaneClipType()) : ReferencePlane.ReferencePlaneClipType.Front; }
            set
            {
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.SetReferencePlaneClipType((int)value);
                }
            }
        }

        /// <summary>
        /// Returns 0.0 without a view; the value is passed through to the view unchanged.
        /// </summary>
        public double ClipSectionThickness
        {
            get
            {
                double dThickness = 0.0;
                if (null != m_view && null != m_view.DDDView)
                {
                    dThickness = m_view.DDDView.GetReferencePlaneClipSectionThickness();
                }
                return dThickness;
            }
            set
            {
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.SetReferencePlaneClipSectionThickness(value);
                }
            }
        }

        /// <summary>
        /// Length value paired with the bTargetExtension flag; 0.0 without a view.
        /// </summary>
        public double TargetExtension
        {
            get
            {
                double dTargetLength = 0.0;
                if (null != m_view && null != m_view.DDDView)
                {
                    dTargetLength = m_view.DDDView.GetReferencePlaneTargetExtension();
                }
                return dTargetLength;
            }
            set
            {
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.SetReferencePlaneTargetExtension(value);
                }
            }
        }

        public bool bTargetExtension
        {
            get { return (null != m_view && null != m_view.DDDView && m_view.DDDView.GetReferencePlaneTargetExtensionFlag()); }
            set
            {
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.SetReferencePlaneTargetExtensionFlag(value);
                }
            }
        }

        /// <summary>
        /// Write-only: the view offers no getter through this wrapper, so the flag cannot be read
        /// back here.
        /// </summary>
        public bool bDHDeviationFlag
        {
            set
            {
                if (null != m_view && null != m_view.DDDView)
                {
                    m_view.DDDView.SetReferencePlaneDeviationsFlag(value);
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Call before adding a new set with AddDHDeviation, since adding appends to what the view
        /// already holds.
        /// </summary>
        public void ClearDHDeviations()
        {
            if (null != m_view && null != m_view.DDDView)
            {
                m_view.DDDView.ClearReferencePlaneDeviations();
            }
        }

        /// <summary>
        /// Forwards the seven values unchanged to the view, one entry per call; nothing happens
        /// without a view.
        /// </summary>
        public void AddDHDeviation(double dDepth, double dAzimuth, double dDip, double dTop, double dTopAzimuth, double dTopDip, double dBottom)
        {
            if (null != m_view && null != m_view.DDDView)
            {
                m_view.DDDView.AddReferencePlaneDeviation(dDepth, dAzimuth, dDip, dTop, dTopAzimuth, dTopDip, dBottom);
            }
        }

        /// <summary>
        /// A point counts as valid only when none of its coordinates equals the -1E+32 marker; (5,
        /// -1E+32, 0) is invalid. Exact comparison works because the marker is always assigned from
        /// the same literal.
        /// </summary>
        private bool bIsPointValid(double dX, double dY, double dZ)
        {
            return (((-1E+32 != dX) && (-1E+32 != dY)) && (-1E+32 != dZ));
        }

        /// <summary>
        /// Runs the selection at levels 0, 1 and 2 in turn, each only if the previous level
        /// returned a valid point. The returned point is whatever the last run produced, so a miss
        /// at level 0 returns the all-marker point. The view is redrawn only when all three levels
        /// succeed. The selection level is left at the last level tried.
        /// </summary>
        public Point3d SelectPointAt(int x, int y)
        {
            double dX = -1E+32, dY = -1E+32, dZ = -1E+32;
            if (null != m_view && null != m_view.DDDView)
            {
                m_view.DDDView.SetReferencePlaneSelectionLevel(0);
                m_view.DDDView.SelectReferencePlanePointAt(x, y, ref dX, ref dY, ref dZ);
                if (bIsPointValid(dX, dY, dZ))
                {
                    m_view.DDDView.SetReferencePlaneSelectionLevel(1);
                    m_view.DDDView.SelectReferencePlanePointAt(x, y, ref dX, ref dY, ref dZ);
                    if (bIsPointValid(dX, dY, dZ))
                    {
                        m_view.DDDView.SetReferencePlaneSelectionLevel(2);
                        m_view.DDDView.SelectReferencePlanePointAt(x, y, ref dX, ref dY, ref dZ);
                        if (bIsPointValid(dX, dY, dZ))
                        {
                            m_view.RedrawNow();
                        }
                    }
                }
            }
            return new Point3d(dX, dY, dZ);
        }

        /// <summary>
        /// Performs one selection and returns both end points even on a miss, so the caller must
        /// check them for the -1E+32 marker. The view is redrawn only when all six coordinates are
        /// valid.
        /// </summary>
        public System.Tuple<Point3d, Point3d> SelectLineSegmentAt(int x, int y)
        {
            double dX1 = -1E+32, dY1 = -1E+32, dZ1 = -1E+32;
            double dX2 = -1E+32, dY2 = -1E+32, dZ2 = -1E+32;
            if (null != m_view && null != m_view.DDDView)
            {
                m_view.DDDView.SelectReferencePlaneDigitizedLineSegmentAt(x, y, ref dX1, ref dY1, ref dZ1, ref dX2, ref dY2, ref dZ2);
                if ((dX1 != -1E+32) && (dY1 != -1E+32) && (dZ1 != -1E+32) &&
                    (dX2 != -1E+32) && (dY2 != -1E+32) && (dZ2 != -1E+32))
                {
                    m_view.RedrawNow();
                }
            }
            return new System.Tuple<Point3d, Point3d>(new Point3d(dX1, dY1, dZ1), new Point3d(dX2, dY2, dZ2));
        }

        /// <summary>
        /// Returns true only when the key changed something and a redraw happened. Pressing X twice
        /// sets MovingX and returns true the first time, then returns false. Unlisted keys return
        /// false.
        /// </summary>
        public bool ProcessCmdKey(System.Windows.Forms.Keys keyData)
        {
            bool bRedraw = false;
            switch (keyData)
            {
                case Keys.X:
                    {
                        // Comparing with the current Mode avoids a redraw when the key repeats
                        // while the mode is already set.
                        if (Mode != ReferencePlane.ReferencePlaneMode.MovingX)
                        {
                            Mode = ReferencePlane.ReferencePlaneMode.MovingX;
                            bRedraw = true;
                        }
                        break;
                    }
                case Keys.Y:
                    {
                        if (Mode != ReferencePlane.ReferencePlaneMode.MovingY)
                        {
                            Mode = ReferencePlane.ReferencePlaneMode.MovingY;
                            bRedraw = true;
                        }
                        break;
                    }
                case Keys.Z:
                    {
                        if (Mode != ReferencePlane.ReferencePlaneMode.MovingZ)
                        {
                            Mode = ReferencePlane.ReferencePlaneMode.MovingZ;
                            bRedraw = true;
                        }
                        break;
                    }
                // Left and Down, with or without Shift, step the plane in one direction and Right
                // and Up in the other. The view's boolean result decides whether to redraw.
                case Keys.Left:
                case Keys.Down:
                case Keys.Left | Keys.Shift:
                case Keys.Down | Keys.Shift:
                    {
                        bRedraw = m_view.DDDView.IncrementReferencePlane(true);
                        break;
                    }
                case Keys.Right:
                case Keys.Up:
                case Keys.Right | Keys.Shift:
                case Keys.Up | Keys.Shift:
                    {
                        bRedraw = m_view.DDDView.IncrementReferencePlane(false);
                        break;
                    }
                // Shift with an axis key switches to angling about that axis rather than moving
                // along it.
                case Keys.X | Keys.Shift:
                    {
                        if (Mode != ReferencePlane.ReferencePlaneMode.AnglingX)
                        {
                            Mode = ReferencePlane.ReferencePlaneMode.AnglingX;
                            bRedraw = true;
                        }
                        break;
                    }
                // Shift+Y is matched here but changes no mode, so it returns false.
                case Keys.Y | Keys.Shift:
                    {
                        break;
                    }
                case Keys.Z | Keys.Shift:
                    {
                        if (Mode != ReferencePlane.ReferencePlaneMode.AnglingZ)
                        {
                            Mode = ReferencePlane.ReferencePlaneMode.AnglingZ;
                            bRedraw = true;
                        }
                        break;
                    }
            }
            if (bRedraw)
            {
                m_view.RedrawNow();
            }
            return bRedraw;
        }

        /// <summary>
        /// Releasing any key other than a plain arrow drops the mode back to None, ending the move
        /// or angle started by X, Y or Z. Arrow releases keep the mode so that repeated steps
        /// continue. SelectingPoint survives every key release. A redraw follows each reset, even
        /// when the mode was already None.
        /// </summary>
        public void OnKeyUp(System.Windows.Forms.Keys keyData)
        {
            if (((Keys.Left != keyData && Keys.Right != keyData) && (Keys.Up != keyData && Keys.Down != keyData)) && (ReferencePlane.ReferencePlaneMode.SelectingPoint != Mode))
            {
                Mode = ReferencePlane.ReferencePlaneMode.None;
                m_view.RedrawNow();
            }
        }

        /// <summary>
        /// A negative Delta, from rolling the wheel toward the user, steps the same way as
        /// Left/Down: Delta -120 passes true, Delta 120 passes false. Returns true only when the
        /// view reports that the plane moved.
        /// </summary>
        public bool OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
        {
            if (m_view.DDDView.IncrementReferencePlane(e.Delta < 0))
            {
                m_view.RedrawNow();
                return true;
            }
            return false;
        }
        #endregion
    }
}
