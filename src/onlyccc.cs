/*
 * Flies a camera to whichever of up to ten configured objects the user clicks, then parks it
 * inside that object. A left click casts a ray from camera, and a name match picks a target: the
 * object, the point to fly to, and a rotation. The click then resets cam to its start pose under
 * myself and sets isrun. Each frame, moveFoo steers cam toward the point until it is within daoda,
 * and then endMoveFoo parents cam to the object and snaps its pose.
 */
using UnityEngine;

public class onlyccc : MonoBehaviour
{
    //父物体
    public GameObject myself;
    //摄像头
    public Camera camera;
    //射线选中的摄像头
    public GameObject cam;
    //编辑器上面编辑的物体
    public GameObject obj1;
    /// <summary>
    /// Each numbered p object is the point the camera flies to, and each rotation is Euler angles
    /// applied relative to the matched object on arrival.
    /// </summary>
    public GameObject obj1p;
    public Vector3 objrotation1;
    public GameObject obj2;
    public GameObject obj2p;
    public Vector3 objrotation2;
    public GameObject obj3;
    public GameObject obj3p;
    public Vector3 objrotation3;
    public GameObject obj4;
    public GameObject obj4p;
    public Vector3 objrotation4;
    public GameObject obj5;
    public GameObject obj5p;
    public Vector3 objrotation5;
    public GameObject obj6;
    public GameObject obj6p;
    public Vector3 objrotation6;
    public GameObject obj7;
    public GameObject obj7p;
    public Vector3 objrotation7;
    public GameObject obj8;
    public GameObject obj8p;
    public Vector3 objrotation8;
    public GameObject obj9;
    public GameObject obj9p;
    public Vector3 objrotation9;
    public GameObject obj10;
    public GameObject obj10p;
    public Vector3 objrotation10;


    //摄像头的初始位置
    public Vector3 camStartp;
    //摄像头的初始旋转角度
    public Vector3 camStartr;

    //动态赋值
    private GameObject obj;
    //动态赋值
    private GameObject objp;
    //动态赋值
    private Vector3 objrotation;
    //动画运动速度
    public float speed = 10f;
    //过渡参考点
    public float daoda = 1f;
    //声明速度参量(向量)
    private Vector3 velocity = Vector3.zero;
    //摄像头初始点
    private Vector3 camp3;
    //摄像头的初始旋转角
    private Vector3 camr3;

    /// <summary>
    /// True while a flight is under way; set by a matching click, cleared on arrival or by
    /// replayFoo.
    /// </summary>
    private bool isrun;

    // Use this for initialization
    void Start()
    {
        // camp3 and camr3 are only written here; camr3 takes the x, y, z components of the
        // rotation quaternion, not Euler angles.
        camp3 = cam.transform.position;
        camr3.x = cam.transform.rotation.x;
        camr3.y = cam.transform.rotation.y;
        camr3.z = cam.transform.rotation.z;
    }
    
    // Update is called once per frame
    void Update()
    {
        //过渡函数
        moveFoo();

        //射线
        RaycastHit hit = new RaycastHit();
        // moveFoo has already run this frame, so a target picked by this click starts moving on
        // the next frame.
        if (Input.GetMouseButtonDown(0))
        {    
            Ray ray = camera.ScreenPointToRay(Input.mousePosition);

            // Matching goes by name from obj1 to obj10, so the first field with the hit's name
            // wins. Every field tested before a match must be assigned, since its name is read. A
            // hit on any other object changes nothing.
            if (Physics.Raycast(ray, out hit))
            {
                //调试时使用
                Debug.Log(hit.transform.name);
                //可以根据不同的物体运动不同的摄像头方向
                if (obj1.name.Equals(hit.transform.name))
                {
                   
                  
                    // Copies the target into the shared fields that moveFoo and endMoveFoo read.
                    obj = obj1;
                    objp = obj1p;
                    objrotation = objrotation1;
                    isrun = true;
                    //恢复摄像头状态
                    inreplayFoo();

                }
                else if (obj2.name.Equals(hit.transform.name))
                {
                    obj = obj2;
                    objp = obj2p;
                    objrotation = objrotation2;
                    
                    isrun = true;
                    //恢复摄像头状态
                    inreplayFoo();
                }
                else if (obj3.name.Equals(hit.transform.name))
                {
                    obj = obj3;
                    objp = obj3p;
                    objrotation = objrotation3;
                    isrun = true;
                    //恢复摄像头状态
                    inreplayFoo();
                }
                else if (obj4.name.Equals(hit.transform.name))
                {
                    obj = obj4;
                    objp = obj4p;
                    objrotation = objrotation4;
                    isrun = true;
                    //恢复摄像头状态
                    inreplayFoo();
                }
                else if (obj5.name.Equals(hit.transform.name))
                {
                    obj = obj5;
                    objp = obj5p;
                    objrotation = objrotation5;
                    isrun = true;
                    //恢复摄像头状态
                    inreplayFoo();
                }
                else if (obj6.name.Equals(hit.transform.name))
                {
                    obj = obj6;
                    objp = obj6p;
                    objrotation = objrotation6;
                    isrun = true;
                    //恢复摄像头状态
                    inreplayFoo();
                }
                else if (obj7.name.Equals(hit.transform.name))
                {
                    obj = obj7;
                    objp = obj7p;
                    objrotation = objrotation7;
                    isrun = true;
                    //恢复摄像头状态
                    inreplayFoo();
                }
                else if (obj8.name.Equals(hit.transform.name))
                {
                    obj = obj8;
                    objp = obj8p;
                    objrotation = objrotation8;
                    isrun = true;
                    //恢复摄像头状态
                    inreplayFoo();
                }
                else if (obj9.name.Equals(hit.transform.name))
                {
                    obj = obj9;
                    objp = obj9p;
                    objrotation = objrotation9;
                    isrun = true;
                    //恢复摄像头状态
                    inreplayFoo();
                }
                else if (obj10.name.Equals(hit.transform.name))
                {
                    obj = obj10;
                    objp = obj10p;
                    objrotation = objrotation10;
                    isrun = true;
                    //恢复摄像头状态
                    inreplayFoo();
                }

              
            }
        }
       
    }
    
    /// <summary>
    /// LookAt re-aims cam every frame, then Translate moves it along its own forward axis. With
    /// speed 10 at 60 fps, that is about 0.17 units a frame, so a point 10 units away comes within
    /// daoda 1 in about 0.9 s.
    /// </summary>
    void moveFoo()
    {
        if (isrun)
        {
            //看一个点
            cam.transform.LookAt(objp.transform);
            //不停移动
            cam.transform.Translate(Vector3.forward * Time.deltaTime * speed);
            // Arrival is a distance threshold, and endMoveFoo snaps the remaining gap.
            if (Vector3.Distance(cam.transform.position, objp.transform.position) < daoda)
            {
                endMoveFoo();
            }
            Debug.Log("===");
            // With fewer than four targets obj4p is not set.
            if (obj4p != null)
            {
                Debug.Log(obj4p.transform.position);
            }
            Debug.Log("---");
            Debug.Log(objp.transform.position);


        }
    }

    //跳转到目标位置
    void endMoveFoo()
    {
        // Clearing isrun stops moveFoo. Afterwards cam is a child of obj, so it follows that
        // object, and objrotation is relative to obj's orientation.
        isrun = false;
        //跳转到目标物体内部
        cam.transform.parent = obj.transform;
        //居中
        cam.transform.position = objp.transform.position;
        //更改角度
        cam.transform.localRotation = Quaternion.Euler(objrotation); 


    }


    //恢复摄像头初始状态
    public void inreplayFoo()
    {
        
        // Reparenting under myself undoes an earlier arrival's nesting, and camStartp and
        // camStartr are local to myself. Unlike replayFoo, this leaves isrun untouched, so the new
        // flight proceeds.
        cam.transform.parent = myself.transform;
        cam.transform.localPosition = camStartp;
        cam.transform.localRotation = Quaternion.Euler(camStartr);

    }


    //恢复摄像头初始状态
    public void replayFoo()
    {
        // Clearing isrun lets a call made mid-flight cancel the flight.
        isrun = false;
        cam.transform.parent = myself.transform;
        cam.transform.localPosition = camStartp;
        cam.transform.localRotation = Quaternion.Euler(camStartr);

    }

}
