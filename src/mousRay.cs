/*
 * While the left mouse button is held, casts a ray from the camera through the cursor. When it
 * hits a collider tagged as the middle, right or left position, it moves the gun and both cannons
 * to that slot's preset world position and rotation. It then hides PositionParent and passes the
 * hit object's position to PlayersReady.startPlayer on PlayerParent. At start, the stored player
 * index hides the matching child of PlayerParent and the matching entry in Controls.
 */
using UnityEngine;

public class mousRay : MonoBehaviour
{
    private int id;

    public RaycastHit hit;

    public GameObject PlayerParent;

    public GameObject PositionParent;
    public GameObject[] Controls;

    [Header("Weapons")]
    public GameObject Arrow;
    public GameObject Gun;
    public GameObject SingleBarrel;
    public GameObject MultiBarrel;

    [Header("Gun")]
    public Vector3 GunLpos;
    public Vector3 GunMpos;
    public Vector3 GunRpos;
    public Vector3 GunRot;

    [Header("Single Barrel Canon")]
    public Vector3 SingleLpos;
    public Vector3 SingleMpos;
    public Vector3 SingleRpos;
    public Vector3 SingleRot;

    [Header("Multi Barrel Canon")]
    public Vector3 MultiLpos;
    public Vector3 MultiMpos;
    public Vector3 MultiRpos;
    public Vector3 MultiRot;
    void Start() { LateStart(); }
   public void LateStart()
    {
        // PlayerPrefs returns 0 when the key is unset, so the first child and control are hidden
        // then. The index must be within both PlayerParent's child count and the Controls array.
        id = PlayerPrefs.GetInt("player");
        print("Id= "+id);
        PlayerParent.transform.GetChild(id).gameObject.SetActive(false);
        Controls[id].SetActive(false);
        print("Late sStart");
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButton(0))
        {
            // Turning the cursor into points on the near and far clip planes gives a ray that runs
            // from the camera through the scene under the cursor.
            Vector3 far = new Vector3(Input.mousePosition.x, Input.mousePosition.y, Camera.main.farClipPlane);
            Vector3 near = new Vector3(Input.mousePosition.x, Input.mousePosition.y, Camera.main.nearClipPlane);
            Vector3 f = Camera.main.ScreenToWorldPoint(far);
            Vector3 n = Camera.main.ScreenToWorldPoint(near);

            Debug.DrawRay(n, f - n, Color.green);


            // Only the first collider along the ray counts, so any collider in front of a position
            // marker blocks it.
            if (Physics.Raycast(n, (f - n), out hit))
            {
                // Tags are checked in order, and a hit on any other tag does nothing.
                if (hit.collider.tag == "MiddlePos")
                {
                    Middle(hit.transform.position);
                }
                else if (hit.collider.tag == "RightPos")
                {
                    Right(hit.transform.position);
                }
                else if (hit.collider.tag == "LeftPos")
                {
                    Left(hit.transform.position);        
                }
            
            }
        }
    }

    public void Middle(Vector3 Pos)
    {
        Gun.transform.position = GunMpos;
        // Each weapon keeps the same rotation in every slot; only its position differs between
        // Left, Middle and Right.
        Gun.transform.localEulerAngles = GunRot;
        SingleBarrel.transform.position = SingleMpos;
        SingleBarrel.transform.localEulerAngles = SingleRot;
        MultiBarrel.transform.position = MultiMpos;
        MultiBarrel.transform.localEulerAngles = MultiRot;

        PositionParent.SetActive(false);
        PlayerParent.GetComponent<PlayersReady>().startPlayer(Pos);
    }
    public void Right(Vector3 Pos)
    {
        Gun.transform.position = GunRpos;
        Gun.transform.localEulerAngles = GunRot;
        SingleBarrel.transform.position = SingleRpos;
        SingleBarrel.transform.localEulerAngles = SingleRot;
        MultiBarrel.transform.position = MultiRpos;
        MultiBarrel.transform.localEulerAngles = MultiRot;
        PositionParent.SetActive(false);
        PlayerParent.GetComponent<PlayersReady>().startPlayer(Pos);
    }
    public void Left(Vector3 Pos)
    {
        Gun.transform.position = GunLpos;
        Gun.transform.localEulerAngles = GunRot;
        SingleBarrel.transform.position = SingleLpos;
        SingleBarrel.transform.localEulerAngles = SingleRot;
        MultiBarrel.transform.position = MultiLpos;
        MultiBarrel.transform.localEulerAngles = MultiRot;
        PositionParent.SetActive(false);
        PlayerParent.GetComponent<PlayersReady>().startPlayer(Pos);
    }



}
