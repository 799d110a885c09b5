using UnityEngine;

public class MqttOJ : MonoBehaviour
{
    /// <summary>
    /// Set in the Inspector; the connection belongs to that controller, not to this object.
    /// </summary>
    public MqttClientController mqttClientController; // Thêm tham chiếu tới MqttClientController
    public string topic;
}
