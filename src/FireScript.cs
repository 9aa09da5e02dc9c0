/*
 * Drives one player-controlled block. Each frame it casts a short ray down to find what the block
 * rests on, and only when that support is tagged Stone does it read arrow keys on PC or touches on
 * a phone. A side move first casts a 0.6-unit ray that way; if nothing tagged Stone is there,
 * MoveRight or MoveLeft raises the static Reset flag on Move_Right or Move_Left_ and holds
 * Complete false for 0.2 seconds. Most fields are static, so every instance and GameStatus share
 * the same flags, blockers and counters, and Start resets them for each new block.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class FireScript : MonoBehaviour
{
    /// <summary>
    /// Gate for MoveRight and MoveLeft: a move starts only while this is true, and it stays false
    /// for the 0.2 seconds that move runs, so a second key press in that window does not start an
    /// overlapping move.
    /// </summary>
    [NonSerialized]
    public static bool Complete = true;

    /// <summary>
    /// What the downward ray last hit. It is cleared to NullObject after each side hit and each
    /// finished move, so the next frame's ray must find the support again before input is read.
    /// </summary>
    [NonSerialized]
    public static GameObject BlockDown;

    /// <summary>
    /// One-shot request: Update starts the mouth animation and clears it, so setting it true from
    /// elsewhere replays the animation once.
    /// </summary>
    [NonSerialized]
    public static bool AnimOn = true;

    /// <summary>
    /// Set true by Start, and again by StartCoolDown CoolDownTime seconds after a side ray hits
    /// something.
    /// </summary>
    [NonSerialized]
    public static bool CoolDown = true;

    [NonSerialized]
    public static RaycastHit hitDown;

    /// <summary>
    /// Shown or hidden every frame in Update by the saved skin value.
    /// </summary>
    public GameObject PE;

    public float speed = 3f;

    [NonSerialized]
    public static bool DisableRight;

    [NonSerialized]
    public static bool DisableLeft;

    /// <summary>
    /// When this exceeds 1 (two or more), Update spawns dropObject at TransformPositionRock and
    /// destroys this block. Start zeroes it.
    /// </summary>
    [NonSerialized]
    public static int IceCount;

    [NonSerialized]
    public static int SnowCount;

    public Texture Stone;

    public GameObject Cube;

    [NonSerialized]
    public static bool OneShot;

    public Transform dropObject;

    public Transform IceObject;

    /// <summary>
    /// Read as the spawn position for dropObject when IceCount exceeds 1.
    /// </summary>
    [NonSerialized]
    public static Vector3 TransformPositionRock;

    public float duration = 1f;

    private Vector3 startPoint;

    private float startTime;

    public RaycastHit hitRight;

    public RaycastHit hitLeft;

    [NonSerialized]
    public static GameObject BlockRight;

    [NonSerialized]
    public static GameObject BlockLeft;

    public GameObject NullObject;

    public GameObject Mouth;

    public Texture Sprite1;

    public Texture Sprite2;

    public Texture Sprite3;

    public bool Phone;

    public bool PC;

    /// <summary>
    /// Start copies the PC/Phone choice here; if both are ticked, Phone wins because it is checked
    /// second.
    /// </summary>
    [NonSerialized]
    public static bool PCPhone;

    /// <summary>
    /// Makes GameStatus.TutorialNumber advance at most once per spawn: the first MoveRight or
    /// MoveLeft that passes the menu check raises it and sets this.
    /// </summary>
    [NonSerialized]
    public static bool TutorialMove;

    private AudioClip Audio1;

    public AudioClip Audio2;

    public AudioClip Audio3;

    private bool DropReset;

    /// <summary>
    /// True while the latest began or moved touch ray hits an object with this object's name; the
    /// swipe branch reacts only while it holds.
    /// </summary>
    [NonSerialized]
    public static bool TouchingObject;

    /// <summary>
    /// Seconds StartCoolDown waits before setting CoolDown.
    /// </summary>
    public float CoolDownTime = 5f;

    public int Skin;

    public Vector2 startPos;

    public bool couldBeSwipe;

    public float comfortZone;

    public float minSwipeDist;

    public float maxSwipeTime;

    public float DistanceAmount = 1f;

    [NonSerialized]
    public static bool ObjectTapped;

    public float minHeight = 0.2f;

    public float maxHeight = 3f;

    public float elevationRate = 0.01f;

    public float rotationRate = 0.3f;

    public bool CanMove = true;

    public GameObject SelectedObject;

    /// <summary>
    /// Random.Range(0, 5) returns 0 to 4, so the two voiced cases (0 and 3) each have a one-in-five
    /// chance of playing their clip along with the mouth animation.
    /// </summary>
    public virtual void Start()
    {
        CoolDown = true;
        int randomInt = UnityEngine.Random.Range(0, 5);
        if (randomInt == 0)
        {
            audio.PlayOneShot(Audio2);
            StartCoroutine(PlayAnim());
        }
        if (randomInt == 3)
        {
            audio.PlayOneShot(Audio3);
            StartCoroutine(PlayAnim());
        }
        if (randomInt == 10)
        {
            randomInt = 0;
        }
        Audio1 = Audio2;
        DropReset = true;
        TutorialMove = false;
        PE.active = true;
        DisableRight = false;
        DisableLeft = false;
        IceCount = 0;
        SnowCount = 0;
        startPoint = transform.position;
        startTime = Time.time;
        Complete = true;
        GameStatus.EndMenu = false;
        // BlockRight, BlockLeft and BlockDown fall back to NullObject instead of null so that the
        // tag reads in Update always have an object to query.
        BlockRight = NullObject;
        BlockLeft = NullObject;
        BlockDown = NullObject;
        if (PC)
        {
            PCPhone = true;
        }
        if (Phone)
        {
            PCPhone = false;
        }
    }

    /// <summary>
    /// Repeats most of Start's reset and also disables the Move_Left_ and Move_Right components.
    /// Unlike Start, it leaves BlockDown and the PC/Phone flags unchanged.
    /// </summary>
    public virtual void OnEnabled()
    {
        StartCoroutine(PlayAnim());
        gameObject.GetComponent<Move_Left_>().enabled = false;
        gameObject.GetComponent<Move_Right>().enabled = false;
        PE.active = true;
        DisableRight = false;
        DisableLeft = false;
        IceCount = 0;
        SnowCount = 0;
        startPoint = transform.position;
        startTime = Time.time;
        Complete = true;
        BlockRight = NullObject;
        BlockLeft = NullObject;
    }

    public virtual void Update()
    {
        // Reads the saved skin every frame. Any value above 0 hides PE; 0, or a missing key
        // (GetInt returns 0), shows it.
        Skin = PlayerPrefs.GetInt("SkinSave");
        if (Skin > 0)
        {
            PE.active = false;
        }
        else
        {
            PE.active = true;
        }
        if (AnimOn)
        {
            StartCoroutine(PlayAnim());
            AnimOn = false;
        }
        if (PC)
        {
            GameStatus.PC = true;
        }
        if (!PC)
        {
            GameStatus.PC = false;
        }
        if (Phone)
        {
            GameStatus.Phone = true;
        }
        if (!Phone)
        {
            GameStatus.Phone = false;
        }
        // Destroy takes effect at the end of the frame, so the lines after it still run in this
        // Update.
        if (IceCount > 1)
        {
            Instantiate(dropObject, TransformPositionRock, transform.rotation);
            Destroy(gameObject);
            Instancer2.CallStart = true;
            IceCount = 0;
        }
        // A 0.6-unit ray counts only what is directly beneath the block. On a miss, BlockDown
        // keeps its previous value.
        if (Physics.Raycast(transform.position, Vector3.down, out hitDown, 0.6f))
        {
            BlockDown = hitDown.transform.gameObject;
        }
        // Input is accepted only while the block rests on Stone. Otherwise the else branch clears
        // BlockDown and sets DropReset again.
        if (BlockDown.tag == "Stone")
        {
			if(DropReset) {
			}
            if (PC)
            {
                if (Input.GetKeyDown("right"))
                {
                    BlockRight = NullObject;
                    // On a hit the side blocker is recorded, a cooldown starts and BlockDown is
                    // cleared. The move can still go ahead in this frame if the hit object is not
                    // tagged Stone.
                    if (Physics.Raycast(transform.position, Vector3.right, out hitRight, 0.6f))
                    {
                        BlockRight = hitRight.transform.gameObject;
                        StartCoroutine(StartCoolDown());
                        BlockDown = NullObject;
                    }
                    // Only a Stone tag blocks. For example, a Stone wall 0.5 units to the right
                    // stops the move, while any other object hit within 0.6 units still lets it
                    // start.
                    if (BlockRight.tag == "Stone")
                    {
                        print("There is something in front of the object!");
                        BlockRight = NullObject;
                    }
                    else
                    {
                        BlockRight = NullObject;
                        // MoveRight sets Move_Right.Reset, which moves the block one unit along
                        // +x, the side the ray checked, and manages Complete.
                        StartCoroutine(MoveRight());
                    }
                }
                // Same as the right-arrow path, but along -x and starting MoveLeft.
                if (Input.GetKeyDown("left"))
                {
                    BlockLeft = NullObject;
                    if (Physics.Raycast(transform.position, Vector3.left, out hitLeft, 0.6f))
                    {
                        BlockLeft = hitLeft.transform.gameObject;
                        StartCoroutine(StartCoolDown());
                        BlockDown = NullObject;
                    }
                    if (BlockLeft.tag == "Stone")
                    {
                        print("There is something behind the object!");
                        BlockLeft = NullObject;
                    }
                    else
                    {
                        BlockLeft = NullObject;
                        StartCoroutine(MoveLeft());
                    }
                }
            }
            if (Phone)
            {
                // Holds the horizontal delta of the last moved touch seen in this loop.
                float x = 0f;
                foreach (Touch touch in Input.touches)
                {
                    if (touch.phase == TouchPhase.Moved && TouchingObject)
                    {
                        // The sign of the swipe's pixel delta picks which side gets checked.
                        x = touch.deltaPosition.x;
                        // A delta of exactly 0 runs neither branch. These touch branches only probe
                        // and reset the side blockers and start no move.
                        if (!(x <= 0f))
                        {
                            BlockRight = NullObject;
                            if (Physics.Raycast(transform.position, Vector3.right, out hitRight, 0.6f))
                            {
                                BlockRight = hitRight.transform.gameObject;
                            }
                            if (BlockRight.tag == "Stone")
                            {
                                print("There is something in front of the object!");
                                BlockRight = NullObject;
                            }
                            else
                            {
                                BlockRight = NullObject;
                            }
                        }
                        if (!(x >= 0f))
                        {
                            BlockLeft = NullObject;
                            if (Physics.Raycast(transform.position, Vector3.left, out hitLeft, 0.6f))
                            {
                                BlockLeft = hitLeft.transform.gameObject;
                            }
                            if (BlockLeft.tag == "Stone")
                            {
                                print("There is something behind the object!");
                                BlockLeft = NullObject;
                            }
                            else
                            {
                                BlockLeft = NullObject;
                            }
                        }
                    }
                }
                // A second pass over the same touches updates TouchingObject for the next frame's
                // swipe check. The match is by name, so another object with the same name also
                // counts, and a touch whose ray hits nothing changes nothing.
                foreach (Touch touch in Input.touches)
                {
                    Ray ray = Camera.main.ScreenPointToRay(touch.position);
                    RaycastHit hitInfo;
                    if (Physics.Raycast(ray, out hitInfo, 100f))
                    {
						if(touch.phase == TouchPhase.Began || touch.phase == TouchPhase.Moved)
						{
							if (Physics.Raycast(ray, out hitInfo, 100f) && hitInfo.transform.name == gameObject.name)
							{
								TouchingObject = true;
							}
							else
							{
								TouchingObject = false;
								DropReset = true;
							}
						}
                    }
                }
            }
        }
        else
        {
            DropReset = true;
            BlockDown = NullObject;
        }
    }

    /// <summary>
    /// Runs only when no menu is up. If no move is running, it raises Move_Right.Reset, waits 0.2
    /// seconds, then sets Complete true again and clears BlockDown. A press while Complete is false
    /// moves nothing but can still advance the tutorial once.
    /// </summary>
    public virtual IEnumerator MoveRight()
    {
        if (!GameStatus.MenuUp)
        {
            if (Complete)
            {
                Complete = false;
                Move_Right.Reset = true;
                yield return new WaitForSeconds(0.2f);
                Complete = true;
                BlockDown = NullObject;
            }
            if (!TutorialMove)
            {
                GameStatus.TutorialNumber++;
                TutorialMove = true;
            }
        }
    }

    /// <summary>
    /// Same as MoveRight, but signals Move_Left_.Reset.
    /// </summary>
    public virtual IEnumerator MoveLeft()
    {
        if (!GameStatus.MenuUp)
        {
            if (Complete)
            {
                Complete = false;
                Move_Left_.Reset = true;
                yield return new WaitForSeconds(0.2f);
                Complete = true;
                BlockDown = NullObject;
            }
            if (!TutorialMove)
            {
                GameStatus.TutorialNumber++;
                TutorialMove = true;
            }
        }
    }

    /// <summary>
    /// Steps the Mouth texture through Sprite1, Sprite2 and Sprite3 twice at 0.2-second intervals,
    /// 1.2 seconds in all, ending on Sprite3. Runs started close together are not stopped, so their
    /// frames interleave.
    /// </summary>
    public virtual IEnumerator PlayAnim()
    {
        Mouth.renderer.material.mainTexture = Sprite1;
        yield return new WaitForSeconds(0.2f);
        Mouth.renderer.material.mainTexture = Sprite2;
        yield return new WaitForSeconds(0.2f);
        Mouth.renderer.material.mainTexture = Sprite3;
        yield return new WaitForSeconds(0.2f);
        Mouth.renderer.material.mainTexture = Sprite1;
        yield return new WaitForSeconds(0.2f);
        Mouth.renderer.material.mainTexture = Sprite2;
        yield return new WaitForSeconds(0.2f);
        Mouth.renderer.material.mainTexture = Sprite3;
        yield return new WaitForSeconds(0.2f);
    }

    /// <summary>
    /// Waits CoolDownTime seconds (5 by default) before setting CoolDown. Each side hit starts its
    /// own wait.
    /// </summary>
    public virtual IEnumerator StartCoolDown()
    {
        yield return new WaitForSeconds(CoolDownTime);
        CoolDown = true;
    }
}
