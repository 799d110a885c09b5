/*
 * Runs xUnit tests that start an in-process MQTTnet broker on a free loopback port and connect an
 * MqttClientController by invoking its non-public Start. The tests then poll until the expected
 * state appears. One test checks that the connection state follows the broker starting and
 * stopping. The other publishes through MqttUnityClient and checks both the messages the broker
 * saw and the console log.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using MQTTnet;
using MQTTnet.Server;
using Xunit;

public class MqttTests
{
    static async Task<(MqttServer, int)> StartBroker()
    {
        // Port 0 asks the OS for a free port, and stopping the listener releases that port so the
        // broker can bind it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var broker = new MqttServerFactory().CreateMqttServer(new MqttServerOptionsBuilder().WithDefaultEndpoint().WithDefaultEndpointPort(port).Build());
        await broker.StartAsync();
        return (broker, port);
    }

    static async Task Until(Func<bool> done)
    {
        // Polls at most 100 times, 50 ms apart, so it gives up after about 5 seconds without
        // throwing, and the callers assert afterwards.
        for (var i = 0; i < 100 && !done(); i++)
        {
            await Task.Delay(50);
        }
    }

    // Làm phần việc của Unity: điền các trường inspector rồi gọi Start
    static async Task<MqttClientController> Connect(int port)
    {
        var controller = new MqttClientController { mqttBrokerAddress = "localhost", mqttPort = port };
        typeof(MqttClientController).GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(controller, null);
        // Returns even if the connection never came up within the polling limit, so the tests
        // check IsConnected themselves.
        await Until(() => controller.IsConnected);
        return controller;
    }

    [Fact]
    public async Task StartConnectsToBroker()
    {
        var (broker, port) = await StartBroker();
        var controller = await Connect(port);
        Assert.True(controller.IsConnected);

        await broker.StopAsync();
        await Until(() => !controller.IsConnected);
        Assert.False(controller.IsConnected);
    }

    [Fact]
    public async Task PublishAsyncSendsThroughController()
    {
        var (broker, port) = await StartBroker();
        var received = new ConcurrentQueue<string>();
        broker.InterceptingPublishAsync += e =>
        {
            received.Enqueue(e.ApplicationMessage.Topic + " " + e.ApplicationMessage.ConvertPayloadToString());
            return Task.CompletedTask;
        };
        var client = new MqttUnityClient { mqttClientController = await Connect(port) };
        var log = new StringWriter();
        // Output is redirected because the stub Debug.Log writes to Console.Out, which lets the
        // test inspect the publish log.
        Console.SetOut(log);

        await client.PublishAsync("xe/vitri", "A");
        await client.PublishAsync("xe/vitri", "B");
        await Until(() => received.Count == 2);

        Assert.Equal(new[] { "xe/vitri A", "xe/vitri B" }, received);
        Assert.Contains("xe/vitri - B", log.ToString());
    }
}
