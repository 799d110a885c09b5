using System.Reflection;
using System.Threading.Tasks;

// Làm phần việc của Unity: tạo component, điền các trường inspector rồi gọi Start
var controller = new MqttClientController { mqttBrokerAddress = args[0], mqttPort = int.Parse(args[1]) };
// Start is non-public, so it is found and called by reflection, as Unity would.
typeof(MqttClientController).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(controller, null);
while (!controller.IsConnected)
{
    await Task.Delay(50);
}

var client = new MqttUnityClient { mqttClientController = controller };
// Every argument after the topic is a payload; with none, nothing is published.
foreach (var payload in args[3..])
{
    await client.PublishAsync(args[2], payload);
}
