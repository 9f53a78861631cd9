using IsoDesign;
using Xunit;

namespace IsoDesign.Tests
{
    public class ProjectModelTests
    {
        [Fact]
        public void TheCurrentComponentIsOneStillInTheProject()
        {
            var project = new IsoProject_();
            var first = new IsoBauteil_();
            var second = new IsoBauteil_();
            project.BauteilList.Add(first);
            project.BauteilList.Add(second);
            project.CurrentBauteil = second;

            // moveUp: removed and inserted one place higher, it stays current
            project.BauteilList.Remove(second);
            project.BauteilList.Insert(0, second);
            Assert.Same(second, project.CurrentBauteil);

            // deleted, a component still in the list becomes current
            project.BauteilList.Remove(second);
            Assert.Same(first, project.CurrentBauteil);
        }
    }
}
