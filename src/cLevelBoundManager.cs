/*
 * Holds one rectangular level boundary and clamps or tests objects by their center and half
 * extents. Y grows upward, so the top-left corner carries the larger y. Until a corner is set
 * after a reset, neither query has any effect.
 */
using UnityEngine;

public class cLevelBoundManager {

    public static bool mHasBeenSet = false;
    public static Vector3 mLevelBoundary_TOPLEFT = new Vector3(0, 0);
    public static Vector3 mLevelBoundary_BOTTOMRIGHT = new Vector3(0, 0);

    public static void resetAllFromLevelChange() {
        mHasBeenSet = false;
    }

    public static void set_TopLet(Vector3 vIn) {
        mLevelBoundary_TOPLEFT = vIn;
        mHasBeenSet = true;
    }

    public static void set_BottomRight(Vector3 vIn) {
        mLevelBoundary_BOTTOMRIGHT = vIn;
        mHasBeenSet = true;
    }

    public static void levelBounds_EnsureWithin(ref Vector3 vIn, float wHalfIn, float hHalfIn) {
        if (!mHasBeenSet) {
            return;
        }

        // Example: left edge 0, center x 1, half-width 2 gives 1 - 2 = -1, which is left of the
        // edge, so x becomes 2. On each axis only one side is enforced, with the left or top side
        // checked first.
        if (vIn.x - wHalfIn < mLevelBoundary_TOPLEFT.x) {
            vIn.x = mLevelBoundary_TOPLEFT.x + wHalfIn;
        } else if (vIn.x + wHalfIn > mLevelBoundary_BOTTOMRIGHT.x) {
            vIn.x = mLevelBoundary_BOTTOMRIGHT.x - wHalfIn;
        }

        if (vIn.y + hHalfIn > mLevelBoundary_TOPLEFT.y) {
            vIn.y = mLevelBoundary_TOPLEFT.y - hHalfIn;
        } else if (vIn.y - hHalfIn < mLevelBoundary_BOTTOMRIGHT.y) {
            vIn.y = mLevelBoundary_BOTTOMRIGHT.y + hHalfIn;
        }
    }

    public static bool levelBounds_IsOutOfBoundsX(float xIn, float wHalfIn) {
        if (!mHasBeenSet) {
            return false;
        }

        // True only when the whole box lies past a side, whereas levelBounds_EnsureWithin reacts
        // to any overlap.
        return (xIn + wHalfIn < mLevelBoundary_TOPLEFT.x || xIn - wHalfIn > mLevelBoundary_BOTTOMRIGHT.x);
    }
}
