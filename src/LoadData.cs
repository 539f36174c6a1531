/*
 * Loads a Vuforia data set from an XML file under the persistent data path at Start and makes it
 * the object tracker's active set. ConfigTrackable is a separate step that sets up the target
 * named yezi, so it finds that target only once a data set holding it is active.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Vuforia;

public class LoadData : MonoBehaviour {

   
    // Use this for initialization
    void Start()
    {

        // If this file is missing or fails to load, LoadDataSet destroys the new data set and
        // returns without logging anything.
        LoadDataSet(Application.persistentDataPath + "/Shuiguoshucai.xml");
    }

    // Update is called once per frame
    void Update()
    {

    }
    //加载数据集 
    public void LoadDataSet(string dataSetName)
    {
        ObjectTracker tracker = TrackerManager.Instance.GetTracker<ObjectTracker>();
       DataSet dataSet = tracker.CreateDataSet();

        //加载数据集，路径为参数
        if (dataSet.Load(dataSetName))
        {
            //尝试禁用跟踪器，加载新的数据集，跟踪器配置为不自动加载的情况
            tracker.Stop();
            tracker.ActivateDataSet(dataSet);

            //应用之后，指定重新开启追踪器
            tracker.Start();
        }
        else
        {
            // A data set that could not be loaded is not kept in the tracker.
            tracker.DestroyDataSet(dataSet, false);
        }
    }


    //配置Tracable对象
    public void ConfigTrackable()
    {
        //从跟踪管理器的状态管理器获取激活的跟踪对象数组
        IEnumerable<TrackableBehaviour> tbs = TrackerManager.Instance.GetStateManager().GetTrackableBehaviours();

        // Each call adds fresh components and another cube to every matching target, so a second
        // call duplicates them.
        foreach (TrackableBehaviour tb in tbs)
        {
            //如果该跟踪对象的名字为名字为yezi(此处要和Unity的Inspector面板中Templet设置为一样)
            if (tb.TrackableName == "yezi")
            {
                //重命名tb的游戏对象
                tb.gameObject.name = "Picture";
                //添加DefaultTrackableEventHandler组件
                tb.gameObject.AddComponent<DefaultTrackableEventHandler>();
                //添加回掉处理TurnOffBehaviourr
                tb.gameObject.AddComponent<TurnOffBehaviour>();
                GameObject go = GameObject.CreatePrimitive(PrimitiveType.Cube);
                go.transform.parent = tb.gameObject.transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localRotation = Quaternion.identity;
                // One tenth scale, centred on the target with no rotation; as a child it moves
                // with the target.
                go.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
                //第一次先显示跟踪图上的立方体
                go.gameObject.SetActive(true);
            }
        }
    }
}
