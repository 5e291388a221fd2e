/*
 * Sorts Facebook users by HighScore from highest to lowest, since y is compared against x.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FaceBookUserCom : IComparer<FaceBookUserInfo>
{

    public int Compare(FaceBookUserInfo x, FaceBookUserInfo y)
    {
        return y.HighScore.CompareTo(x.HighScore);
    }

}
