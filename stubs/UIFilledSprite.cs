// Stand-in for NGUI's UIFilledSprite: only the fill amount, nothing is drawn.
using UnityEngine;

public class UIFilledSprite : MonoBehaviour
{
    public float fillAmount = 1;
}
