/*
 * Stretches this object's mesh to fill the UI camera's view at the object's depth. In Start, the
 * camera comes from the inspector or else a scene object found by name; without one nothing
 * changes. The object is centered in the viewport and scaled to the visible area's world size.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour
{
private float distancefromCam;
public Camera CameraUI;
public string CameraUIString = "";
public Material loading_material; 
public Texture loading_texture_960;
public Texture loading_texture_1024;
public Texture loading_texture_1136;
public Texture loading_texture_1280;
    
    // Use this for initialization
   void Start ()
   {
   	
            Transform tr = transform;
            
            if (!CameraUI)
            {
                if (CameraUIString != "")
                {
                    GameObject camUI = GameObject.Find(CameraUIString);
                    if (camUI)
                        CameraUI = camUI.GetComponent<Camera>();
                }
            }
           
            
             if (CameraUI)
             {
             // Rounds the aspect up to one decimal, e.g. 1.777 gives CeilToInt(17.77) = 18, so
             // 1.8.
             float aspectRatio = (.1f * Mathf.CeilToInt(10f * (CameraUI.aspect)));
                          Debug.Log("aspect ratio: " + aspectRatio);
                          
                          
                          loading_material.mainTexture = loading_texture_1280;
                          
                        // World z gap to the camera, used as viewport depth so the points below
                        // lie in the object's plane.
                        distancefromCam = tr.position.z - CameraUI.transform.position.z;
                        // Editing sharedMesh changes the mesh asset for every object using it.
                        Mesh mesh = GetComponent<MeshFilter>().sharedMesh;
                        Vector3 min = new Vector3(0f, 0f, distancefromCam);
                        Vector3 max = new Vector3(1f, 1f, distancefromCam);
                        Vector3 newPos=new Vector3(0.5f,0.5f, distancefromCam);
                        tr.position= CameraUI.ViewportToWorldPoint(newPos);
                        Bounds b=new Bounds();
                        // Viewport corners (0,0) and (1,1) give the visible area's world corners
                        // at that depth.
                        b.SetMinMax(CameraUI.ViewportToWorldPoint(min),CameraUI.ViewportToWorldPoint(max));
                        mesh.bounds=b;
                        transform.localScale=b.size;
                        mesh.RecalculateBounds();
             }
   }
   
   // Update is called once per frame
   void Update () {
   
   
    }
}
