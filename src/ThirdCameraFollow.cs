/*
 * Orbits the camera around the target every LateUpdate: mouse motion accumulates yaw x and pitch
 * y, and the camera sits backwardDis behind the target along that rotation, facing it.
 */
using UnityEngine;

public class ThirdCameraFollow : MonoBehaviour
{
    public Transform target;
    private float x;
    private float y;
    private Quaternion rotationEuler;
    private Vector3 camPos;
    public float Xsensitivity = 30f;
    public float Ysensitivity = 30f;
    public float backwardDis = 3f;
    public float scrollWheelSpeed = 30f;

    // Use this for initialization
    void Start()
    {
        x = 0f;
        y = 0f;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        x += Input.GetAxis("Mouse X") * Xsensitivity * Time.deltaTime;
        y -= Input.GetAxis("Mouse Y") * Ysensitivity * Time.deltaTime;
        y = Mathf.Clamp(y, 0f, 60f);           //限制Y 最后面前看不了
        rotationEuler = Quaternion.Euler(y, x, 0f);
        // With no rotation and backwardDis 3, the camera lands 3 units along -z from the target.
        camPos = rotationEuler * new Vector3(0f, 0f, -backwardDis) + target.position;
        transform.position = camPos;
        transform.rotation = rotationEuler;
        // Zoom changes after placement, so it shows next frame.
        backwardDis -= Input.GetAxis("Mouse ScrollWheel") * scrollWheelSpeed * Time.deltaTime;         //通过鼠标滚轮缩放
        backwardDis = Mathf.Clamp(backwardDis, 1.0f, 10.0f);           //限制缩放距离，否则会chuan'guo'qu
    }
}
