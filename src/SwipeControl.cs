/*
 * Turns input into a page index and a smooth scroll position. Horizontal mouse drags, short clicks
 * on the left or right half, and the joystick's horizontal axis all feed an integer page index,
 * the static currentValue, clamped to 0..maxValue. A float, smoothValue, follows the pointer while
 * dragging and otherwise eases toward that index. Start waits 0.2 s and then calls Setup unless
 * skipAutoSetup is set. Setup must run before dragging works, since it derives partFactor and the
 * edge rects. Update handles input and easing, and OnGUI only draws debug output. Nothing happens
 * while controlEnabled is false or BtnSettings.BlockSwipe is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable()]
public class SwipeControl : MonoBehaviour
{
    public bool controlEnabled;

    public bool skipAutoSetup;

    public bool allowInput;

    public bool clickEdgeToSwitch;

    /// <summary>
    /// The width of one page in mouseRect space. With a partWidth of 200, a 100-pixel drag moves
    /// 0.5 page.
    /// </summary>
    public float partWidth;

    private float partFactor;

    public int startValue;

    [NonSerialized()]
    public static int currentValue;

    public int maxValue;

    /// <summary>
    /// A drag only starts if the press lands inside this rect, measured after mapping through the
    /// inverse matrix.
    /// </summary>
    public Rect mouseRect;

    public Rect leftEdgeRectForClickSwitch;

    public Rect rightEdgeRectForClickSwitch;

    /// <summary>
    /// OnGUI draws with this matrix, and input positions go through its inverse, so both use the
    /// same space.
    /// </summary>
    public Matrix4x4 matrix;

    private bool touched;

    private int[] fingerStartArea;

    int mouseStartArea;

    public float smoothValue;

    float smoothStartPos;

    float smoothDragOffset;

    float lastSmoothValue;

    /// <summary>
    /// The last five smoothValue samples, newest first. Their average gives the recent drag
    /// movement.
    /// </summary>
    float[] prevSmoothValue;

    float realtimeStamp;

    float xVelocity;

    public float maxSpeed;

    Vector2 mStartPos;

    Vector3 pos;

    Vector2 tPos;
    /// <summary>
    /// Cooldown for joystick steps. It is set to 2 and drains at 4 per second, and the next step is
    /// allowed below 1, about 0.25 s later.
    /// </summary>
    float waitpress;
    public bool debug;

    public SwipeControl()
    {
        this.controlEnabled = true;
        this.allowInput = true;
        this.clickEdgeToSwitch = true;
        this.partFactor = 1;
        this.leftEdgeRectForClickSwitch = default(Rect);
        this.rightEdgeRectForClickSwitch = default(Rect);
        this.matrix = Matrix4x4.identity;
        this.fingerStartArea = new int[5];
        this.smoothDragOffset = 0.2f;
        prevSmoothValue = new float[5];
        maxSpeed = 20;
    }

    public virtual IEnumerator Start()
    {
        SwipeControl.currentValue = 0;
        if (this.clickEdgeToSwitch && !this.allowInput)
        {
            Debug.LogWarning("You have enabled clickEdgeToSwitch, but it will not work because allowInput is disabled!", this);
        }
        // The wait uses scaled time, so Setup is delayed if the game starts paused.
        yield return new WaitForSeconds(0.2f);
        if (!this.skipAutoSetup)
        {
            this.Setup();
        }
    }

    public virtual void Setup()
    {
        // With a partWidth of 0, partFactor becomes infinite.
        this.partFactor = 1 / this.partWidth;
        // smoothValue starts at the old page, 0 after Start, while currentValue jumps to
        // startValue, so the view eases from page 0 to startValue.
        smoothValue = SwipeControl.currentValue;
        SwipeControl.currentValue = this.startValue;
        // A zero rect counts as not set.
        if (this.mouseRect != new Rect(0, 0, 0, 0))
        {
            this.SetMouseRect(this.mouseRect);
        }
        // The edge rects are split from mouseRect only if the left one was left empty.
        if (this.leftEdgeRectForClickSwitch == new Rect(0, 0, 0, 0))
        {
            this.CalculateEdgeRectsFromMouseRect();
        }
        // A zero matrix counts as not set. The inverse of identity is identity.
        if (this.matrix == Matrix4x4.zero)
        {
            this.matrix = Matrix4x4.identity.inverse;
        }
    }

    public virtual void SetMouseRect(Rect myRect)
    {
        this.mouseRect = myRect;
    }

    public virtual void CalculateEdgeRectsFromMouseRect()
    {
        this.CalculateEdgeRectsFromMouseRect(this.mouseRect);
    }

    public virtual void CalculateEdgeRectsFromMouseRect(Rect myRect)
    {
        // Splits myRect into halves. For example, (0,0,400,100) gives a left rect of (0,0,200,100)
        // and a right rect of (200,0,200,100).
        this.leftEdgeRectForClickSwitch.x = myRect.x;
        this.leftEdgeRectForClickSwitch.y = myRect.y;
        this.leftEdgeRectForClickSwitch.width = myRect.width * 0.5f;
        this.leftEdgeRectForClickSwitch.height = myRect.height;
        this.rightEdgeRectForClickSwitch.x = myRect.x + myRect.width * 0.5f;
        this.rightEdgeRectForClickSwitch.y = myRect.y;
        this.rightEdgeRectForClickSwitch.width = myRect.width * 0.5f;
        this.rightEdgeRectForClickSwitch.height = myRect.height;
    }

    public virtual void SetEdgeRects(Rect leftRect, Rect rightRect)
    {
        this.leftEdgeRectForClickSwitch = leftRect;
        this.rightEdgeRectForClickSwitch = rightRect;
    }

    /// <summary>
    /// Returns the plain mean. Over prevSmoothValue, that is the average position across the last
    /// five drag frames.
    /// </summary>
    public virtual float GetAvgValue(float[] arr)
    {
        int i;
        float u;
        u = 0;
        i = 0;
        while (i < arr.Length)
        {
            u += arr[i];
            i++;
        }
        return u / arr.Length;
    }

    public virtual void FillArrayWithValue(float[] arr, float val)
    {
        int i;
        i = 0;
        while (i < arr.Length)
        {
            arr[i] = val;
            i++;
        }
    }

    public virtual void Update()
    {
        if (this.controlEnabled && !BtnSettings.BlockSwipe)
        {
            touched = false;
            if (this.allowInput)
            {
                if (UnityEngine.Input.GetMouseButton(0) || UnityEngine.Input.GetMouseButtonUp(0))
                {
                    int i;
                    // Input.mousePosition has its origin at the bottom left, so y is flipped to
                    // match GUI rects, and the result is mapped through the inverse matrix.
                    pos = new Vector3(UnityEngine.Input.mousePosition.x, Screen.height - UnityEngine.Input.mousePosition.y, 0);
                    tPos = this.matrix.inverse.MultiplyPoint3x4(pos);
                    // mouseStartArea stays 1 from a press inside mouseRect until release, even if
                    // the pointer leaves the rect.
                    if (UnityEngine.Input.GetMouseButtonDown(0) && this.mouseRect.Contains(tPos))
                    {
                        this.mouseStartArea = 1;
                    }
                    if (this.mouseStartArea == 1)
                    {
                        touched = true;
                        if (UnityEngine.Input.GetMouseButtonDown(0))
                        {
                            mStartPos = tPos;
                            // Anchors the drag so that smoothValue equals the anchor minus the
                            // pages dragged, and dragging left raises the value. For example, with
                            // partFactor 0.005, smoothValue 1 and a press at x 300, the anchor is
                            // 2.5, and at x 100 smoothValue is 2.
                            this.smoothStartPos = this.smoothValue + tPos.x * this.partFactor;
                            // The history is reset on press, so the speed estimate does not carry
                            // over from an earlier drag.
                            this.FillArrayWithValue(prevSmoothValue, this.smoothValue);
                        }
                        this.smoothValue = this.smoothStartPos - tPos.x * this.partFactor;
                        // Overscroll is limited to 0.12 page past either end.
                        if (!(this.smoothValue >= -0.12f))
                        {
                            this.smoothValue = -0.12f;
                        }
                        else
                            if (!(this.smoothValue <= this.maxValue + 0.12f))
                            {
                                this.smoothValue = this.maxValue + 0.12f;
                            }
                        if (UnityEngine.Input.GetMouseButtonUp(0))
                        {
                            // Movement under 5 pixels (squared length 25) counts as a click. A
                            // click in the left or right rect steps one page, clamped to
                            // 0..maxValue.
                            if (!((tPos - mStartPos).sqrMagnitude >= 25))
                            {
                                if (this.clickEdgeToSwitch)
                                {
                                    if (this.leftEdgeRectForClickSwitch.Contains(tPos))
                                    {
                                        SwipeControl.currentValue--;
                                        if (SwipeControl.currentValue < 0)
                                        {
                                            SwipeControl.currentValue = 0;
                                        }
                                    }
                                    else
                                        if (this.rightEdgeRectForClickSwitch.Contains(tPos))
                                        {
                                            SwipeControl.currentValue++;
                                            if (SwipeControl.currentValue > this.maxValue)
                                            {
                                                SwipeControl.currentValue = this.maxValue;
                                            }
                                        }
                                }
                            }
                            else
                                if (SwipeControl.currentValue - (this.smoothValue + (this.smoothValue - this.GetAvgValue(prevSmoothValue))) > this.smoothDragOffset || !(SwipeControl.currentValue - (this.smoothValue + (this.smoothValue - this.GetAvgValue(prevSmoothValue))) >= -this.smoothDragOffset))
                                {
                                    // The projected position is smoothValue plus its movement
                                    // since the history average. The page changes to the rounded
                                    // projection only when it is more than smoothDragOffset from
                                    // currentValue. For example, with currentValue 1, smoothValue
                                    // 1.35 and an average of 1.1, the projection is 1.6, so the
                                    // page becomes 2.
                                    SwipeControl.currentValue = (int)Mathf.Round(this.smoothValue + (this.smoothValue - this.GetAvgValue(prevSmoothValue)));
                                    // Passes the last drag movement to SmoothDamp as its starting
                                    // velocity.
                                    xVelocity = this.smoothValue - this.GetAvgValue(prevSmoothValue);
                                    if (SwipeControl.currentValue > this.maxValue)
                                    {
                                        SwipeControl.currentValue = this.maxValue;
                                    }
                                    else
                                    {
                                        if (SwipeControl.currentValue < 0)
                                        {
                                            SwipeControl.currentValue = 0;
                                        }
                                    }
                                }
                            // Ends the drag. The history is still shifted once more below in this
                            // frame.
                            this.mouseStartArea = 0;
                        }
                        // Loop runs downward, so the values move one slot along and the history
                        // is kept.
                        for (i = prevSmoothValue.Length - 1; i > 0; i--)
                        {
                            prevSmoothValue[i] = prevSmoothValue[i - 1];
                        }
                        prevSmoothValue[0] = this.smoothValue;
                    }
                }
                if (!(this.waitpress <= 0))
                {
                    this.waitpress -= 4 * UnityEngine.Time.deltaTime;
                }
                // Joystick paging only works when useControll is 1. Past -0.5 steps down and past
                // 0.5 steps up, clamped, with waitpress between steps.
                if (!(UnityEngine.Input.GetAxis("Horizontal") >= -0.5f) && !(this.waitpress >= 1) && SaveLoadScr.useControll == 1)
                {
                    this.waitpress = 2;
                    SwipeControl.currentValue--;
                    if (SwipeControl.currentValue < 0)
                    {
                        SwipeControl.currentValue = 0;
                    }
                }
                else
                    if (!(UnityEngine.Input.GetAxis("Horizontal") <= 0.5f) && !(this.waitpress >= 1) && SaveLoadScr.useControll == 1)
                    {
                        this.waitpress = 2;
                        SwipeControl.currentValue++;
                        if (SwipeControl.currentValue > this.maxValue)
                        {
                            SwipeControl.currentValue = this.maxValue;
                        }
                    }
            }
            // While not dragging, smoothValue eases toward the page with a 0.3 s smooth time,
            // capped at maxSpeed. It uses real elapsed time, so easing continues while timeScale
            // is 0.
            if (!touched)
            {
                this.smoothValue = Mathf.SmoothDamp(this.smoothValue, SwipeControl.currentValue, ref xVelocity, 0.3f, maxSpeed, UnityEngine.Time.realtimeSinceStartup - realtimeStamp);
            }
            // The stamp is only updated while control is enabled, so the first frame after a
            // disabled stretch uses the whole gap as its step.
            realtimeStamp = UnityEngine.Time.realtimeSinceStartup;
        }
    }

    public virtual void OnGUI()
    {
        if (this.debug)
        {
            if (UnityEngine.Input.touchCount > 0)
            {
                // The label sits 15 pixels right of and 60 pixels above the first touch, with y
                // flipped into GUI space.
                GUI.Label(new Rect(UnityEngine.Input.GetTouch(0).position.x + 15, Screen.height - UnityEngine.Input.GetTouch(0).position.y - 60, 200, 100), 
                    "pos : " + pos + "\ntPos: " + tPos);
            }
            // The box is drawn in matrix space, matching how input positions are mapped.
            GUI.matrix = this.matrix;
            GUI.Box(this.mouseRect, GUIContent.none);
        }
    }

    public virtual void Main()
    {
    }
}
