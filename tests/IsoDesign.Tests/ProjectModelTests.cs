using IsoDesign;
using Xunit;

namespace IsoDesign.Tests
{
    public class ProjectModelTests
    {
        [Fact]
        public void DeletingTheCurrentComponentMakesAComponentStillInTheProjectCurrent()
        {
            var project = new IsoProject_();
            var first = new IsoBauteil_();
            var second = new IsoBauteil_();
            project.BauteilList.Add(first);
            project.BauteilList.Add(second);
            project.CurrentBauteil = second;

            project.BauteilList.Remove(second);

            Assert.Same(first, project.CurrentBauteil);
        }

        [Fact]
        public void AMovedComponentStaysCurrent()
        {
            var project = new IsoProject_();
            var first = new IsoBauteil_();
            var second = new IsoBauteil_();
            project.BauteilList.Add(first);
            project.BauteilList.Add(second);
            project.CurrentBauteil = second;

            // moveUp: removed and inserted one place higher
            project.BauteilList.Remove(second);
            project.BauteilList.Insert(0, second);

            Assert.Same(second, project.CurrentBauteil);
        }
    }
}
