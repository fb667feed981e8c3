using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class PlayerTests
{
    [Fact]
    public void J1_StickDragMovesAndTurnsPlayer_ReleaseStopsIt()
    {
        Engine.Reset();
        GoGame.Go = 2;
        var player = Make.Player();
        var anim = player.GetComponent<Animator>();
        Engine.Frame();

        player.CN.OnPointerDown(new PointerEventData { position = new Vector2(300, 0) });
        Engine.Run(1);
        Assert.InRange(player.transform.position.x, 1.9f, 2.1f);
        Assert.Equal(0f, player.transform.position.y);
        Assert.True(Vector3.Angle(player.transform.forward, Vector3.right) < 1);
        Assert.True(anim.GetBool("Run"));
        Assert.False(anim.GetBool("Run_Sword"));

        player.CN.OnPointerUp(new PointerEventData());
        Engine.Frame();
        Vector3 stopped = player.transform.position;
        Engine.Run(0.5f);
        Assert.Equal(stopped, player.transform.position);
        Assert.False(anim.GetBool("Run"));
    }
}
